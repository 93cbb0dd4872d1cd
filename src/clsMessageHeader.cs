namespace RaldaZo
{
    /// <summary>
    /// One row of the message list; no is the message's position in the list of read messages.
    /// </summary>
    public class clsMessageHeader
    {
        public int no { get; set; }
        public string Date { get; set; }
        public string From { get; set; }
        public string Subject { get; set; }
        public bool Att { get; set; }
    }
}
