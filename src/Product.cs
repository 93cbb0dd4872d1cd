namespace RaldaZo
{
    /// <summary>
    /// The product's name, used as the title of the program's message boxes.
    /// </summary>
    public class Product
    {
        public string pd_title { get; set; }
    }
}
