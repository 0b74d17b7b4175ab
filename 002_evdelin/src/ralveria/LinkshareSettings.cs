/*
 * Groups the settings for one link share: its Uuid, the link secret and secure code bytes, and an
 * Environment value. They are set together in the constructor and read back through getters.
 * Nothing validates them, so any argument, null included, is stored as given.
 */
#nullable disable

namespace ralveria {
    [System.Serializable()]
    public class LinkshareSettings {
        private ralveria.Uuid _linkshareId;
        private byte[] _linkSecret;
        private byte[] _secureCode;
        private ralveria.Environment _environment;
        public ralveria.Uuid LinkshareId {
            get {
                return _linkshareId;
            }
        }
        public byte[] LinkSecret {
            get {
                return _linkSecret;
            }
        }
        public byte[] SecureCode {
            get {
                return _secureCode;
            }
        }
        public ralveria.Environment Environment {
            get {
                return _environment;
            }
        }
        public LinkshareSettings(ralveria.Uuid linkshareId, byte[] linkSecret, byte[] secureCode, ralveria.Environment environment) {
            this._linkshareId = linkshareId;
            // The arrays are not copied, so changing the passed arrays later changes what
            // LinkSecret and SecureCode return.
            this._linkSecret = linkSecret;
            this._secureCode = secureCode;
            this._environment = environment;
        }
        public override string ToString() {
            // A null array formats as an empty string and a non-null one as System.Byte[], so
            // neither secret's contents reaches the text.
            var str = System.String.Format("LinkshareSettings {{LinkshareId{0}, LinkSecret{1}, SecureCode{2}, Environment{3}}}", _linkshareId, _linkSecret, _secureCode, _environment);
            System.GC.KeepAlive(this);
            return str;
        }
    }
}
