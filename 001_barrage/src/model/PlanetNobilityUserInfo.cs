/*
 * Stores two plain integers, type and level, each in a private backing field with no range checks,
 * so any int value, including negatives, is kept as given.
 */
namespace barrage.model
{
    public class PlanetNobilityUserInfo
    {
        private int typeValue;

        private int levelValue;

        public int type
        {
            get
            {
                return this.typeValue;
            }
            set
            {
                this.typeValue = value;
            }
        }

        public int level
        {
            get
            {
                return this.levelValue;
            }
            set
            {
                this.levelValue = value;
            }
        }
    }
}
