/*
 * Immutable per-user configuration made of an identity Uuid, a cache path string and an
 * Environment value.
 */
using System;

namespace evdelin {
    [Serializable]
    public class UserSettings {
        private Uuid _identityId;
        /// <summary>
        /// Kept exactly as passed; null or relative paths are not checked or normalised here.
        /// </summary>
        private string _cachePath;
        private Environment _environment;
        public Uuid IdentityId {
            get { return _identityId; }
        }
        public string CachePath {
            get { return _cachePath; }
        }
        public Environment Environment {
            get { return _environment; }
        }
        public UserSettings(Uuid identityId, string cachePath, Environment environment) {
            _identityId = identityId;
            _cachePath = cachePath;
            _environment = environment;
        }
        public override string ToString() {
            // Each field prints through its own ToString, with no separator after the name, as in
            // "UserSettings {IdentityId..., CachePath/tmp/c, Environment...}".
            var str = string.Format("UserSettings {{IdentityId{0}, CachePath{1}, Environment{2}}}", _identityId, _cachePath, _environment);
            GC.KeepAlive(this);
            return str;
        }
    }
}
