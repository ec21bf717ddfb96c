/*
 * Carries one integer star level in a private field, with no validation.
 */
namespace barrage.model
{
    public class UserStarLevelInfoMessage
    {
        private int levelValue;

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
