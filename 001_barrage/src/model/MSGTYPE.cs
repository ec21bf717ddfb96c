namespace barrage.model
{
    /// <summary>
    /// Values of RRMessage.msgType, stored in the int column of the same name.
    /// </summary>
    public class MSGTYPE
    {
        public const int ENTER = 1;
        public const int COMMENT = 2;
        public const int GIFT = 3;
    }
}
