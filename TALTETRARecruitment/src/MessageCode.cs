namespace TALTETRA.Recruitment
{
    /// <summary>The messages RecruitmentTerm asks with: the existing reset (5) and delete (3) confirmations.</summary>
    public static class MessageCode
    {
        public const int CONFIRM_DELETE = 3;
        public const int ACTION_UNDONE = 5;
    }
}
