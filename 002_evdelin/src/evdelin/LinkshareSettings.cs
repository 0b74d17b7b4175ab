/*
 * Immutable bundle tied to one linkshare: its Uuid, its secret and secure code bytes, and an
 * Environment value.
 */
using System;

namespace evdelin {
    [Serializable]
    public class LinkshareSettings {
        private Uuid _linkshareId;
        private byte[] _linkSecret;
        private byte[] _secureCode;
        /// <summary>
        /// This names an Environment type in evdelin, since System.Environment is static and cannot
        /// be the type of a field.
        /// </summary>
        private Environment _environment;
        public Uuid LinkshareId {
            get { return _linkshareId; }
        }
        public byte[] LinkSecret {
            get { return _linkSecret; }
        }
        public byte[] SecureCode {
            get { return _secureCode; }
        }
        public Environment Environment {
            get { return _environment; }
        }
        /// <summary>
        /// Nothing is validated or copied; the arrays are shared with the caller, and any argument
        /// may be null.
        /// </summary>
        public LinkshareSettings(Uuid linkshareId, byte[] linkSecret, byte[] secureCode, Environment environment) {
            _linkshareId = linkshareId;
            _linkSecret = linkSecret;
            _secureCode = secureCode;
            _environment = environment;
        }
        public override string ToString() {
            // Names and values run together, as in "...LinkSecretSystem.Byte[],
            // SecureCodeSystem.Byte[], Environment...", because arrays print as their type name.
            var str = string.Format("LinkshareSettings {{LinkshareId{0}, LinkSecret{1}, SecureCode{2}, Environment{3}}}", _linkshareId, _linkSecret, _secureCode, _environment);
            GC.KeepAlive(this);
            return str;
        }
    }
}
