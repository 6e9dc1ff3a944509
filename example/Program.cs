// Puts the two-step sign-in in a window and shows the session id of a successful sign-in.
// The session stand-in under stubs/ answers it: any username with a password signs in.
using com.galnotia.sw.client.controls.dotnet.logon.Views;
using System;
using System.Windows;
using System.Windows.Controls;

public static class Program
{
    [STAThread]
    public static void Main()
    {
        var sessionText = new TextBlock();
        var authentication = new GalnotiaAuthenticationUserControl { GalnotiaConnectionString = "stand-in" };
        authentication.GalnotiaOnAuthenticationSuccessful += (sender, e) => sessionText.Text = "Session: " + e.SessionId;
        var panel = new StackPanel { Margin = new Thickness(10) };
        panel.Children.Add(authentication);
        panel.Children.Add(sessionText);
        new Application().Run(new Window { Title = "Sign in", Width = 400, SizeToContent = SizeToContent.Height, Content = panel });
    }
}
