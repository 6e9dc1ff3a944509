// Stand-in for the maker's session proxy, a sign-in service that no registry here serves and that is
// not rebuilt. It reaches no server: it opens a new session id for any credential with a username and
// a password, and answers one mandate, named after the username, for that session.
using com.galnotia.sw.model.license.system;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace com.galnotia.sw.client.proxy.dotnet.core.system
{
    public class Session
    {
        private readonly Dictionary<Guid, Credential> sessions = new Dictionary<Guid, Credential>();

        public Session(string connectionString)
        {
        }

        public Task<Guid> CredentialLoginAsync(Credential credential)
        {
            if (String.IsNullOrWhiteSpace(credential.Username) || String.IsNullOrWhiteSpace(credential.Password))
                return Task.FromResult(Guid.Empty);
            var sessionId = Guid.NewGuid();
            sessions[sessionId] = credential;
            return Task.FromResult(sessionId);
        }

        public Task<IEnumerable<MandateLogin>> MandateGetByCredentialAsync(Guid sessionId)
        {
            var mandates = new List<MandateLogin>();
            if (sessions.TryGetValue(sessionId, out var credential))
                mandates.Add(new MandateLogin { Name = credential.Username });
            return Task.FromResult<IEnumerable<MandateLogin>>(mandates);
        }
    }
}
