/*
 * Immutable pair of an expiration long and secure code bytes describing a linkshare.
 */
using System;

namespace evdelin {
    [Serializable]
    public class LinkshareSpec {
        private long _expirationDate;
        private byte[] _secureCode;
        public long ExpirationDate {
            get { return _expirationDate; }
        }
        public byte[] SecureCode {
            get { return _secureCode; }
        }
        /// <summary>
        /// No checks are made: any long, including a negative one, and a null array are stored as
        /// given.
        /// </summary>
        public LinkshareSpec(long expirationDate, byte[] secureCode) {
            _expirationDate = expirationDate;
            _secureCode = secureCode;
        }
        public override string ToString() {
            // With 100 as the date this gives "LinkshareSpec {ExpirationDate100,
            // SecureCodeSystem.Byte[]}".
            var str = string.Format("LinkshareSpec {{ExpirationDate{0}, SecureCode{1}}}", _expirationDate, _secureCode);
            GC.KeepAlive(this);
            return str;
        }
    }
}
