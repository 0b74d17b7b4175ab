/*
 * Immutable pair of available and used amounts; for example, new Quota(100, 40).ToString() yields
 * "Quota {Available100, Used40}".
 */
using System;

namespace evdelin {
    [Serializable]
    public class Quota {
        private long _available;
        private long _used;
        public long Available {
            get { return _available; }
        }
        public long Used {
            get { return _used; }
        }
        /// <summary>
        /// The values are not checked, so used may exceed available, and either one may be
        /// negative.
        /// </summary>
        public Quota(long available, long used) {
            _available = available;
            _used = used;
        }
        public override string ToString() {
            var str = string.Format("Quota {{Available{0}, Used{1}}}", _available, _used);
            GC.KeepAlive(this);
            return str;
        }
    }
}
