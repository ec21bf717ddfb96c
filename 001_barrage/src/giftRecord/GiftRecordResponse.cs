/*
 * Carries a gift record reply: count, maxGiftRecoreId and a list of GiftRecordItem, each exposed
 * as a lowercase property that reads and writes its private field.
 */
using System.Collections.Generic;

namespace barrage.giftRecord {
    public class GiftRecordResponse {
        private long mCount;
        private long mMaxGiftRecoreId;
        private List<GiftRecordItem> mGiftList;

        public long count {
            get {
                return this.mCount;
            }
            set {
                this.mCount = value;
            }
        }
        public long maxGiftRecoreId {
            get {
                return this.mMaxGiftRecoreId;
            }
            set {
                this.mMaxGiftRecoreId = value;
            }
        }
        /// <summary>
        /// No default list is created, so giftList stays null until something assigns it.
        /// </summary>
        public List<GiftRecordItem> giftList {
            get {
                return this.mGiftList;
            }
            set {
                this.mGiftList = value;
            }
        }
    }
}
