/*
 * Describes a link share to be made: an expiration date number and secure code bytes, both fixed
 * at construction.
 */
#nullable disable

namespace ralveria {
    [System.Serializable()]
    public class LinkshareSpec {
        private long _expirationDate;
        private byte[] _secureCode;
        public long ExpirationDate {
            get {
                return this._expirationDate;
            }
        }
        public byte[] SecureCode {
            get {
                return _secureCode;
            }
        }
        public LinkshareSpec(long expirationDate, byte[] secureCode) {
            this._expirationDate = expirationDate;
            // secureCode is kept by reference rather than copied.
            this._secureCode = secureCode;
        }
        public override string ToString() {
            // Labels carry no separator, so an expiration date of 5 prints as "ExpirationDate5".
            var str = System.String.Format("LinkshareSpec {{ExpirationDate{0}, SecureCode{1}}}", _expirationDate, _secureCode);
            System.GC.KeepAlive(this);
            return str;
        }
    }
}
