/*
 * Mutable data holder for one basket line: identifiers, descriptive text, position, quantity and
 * three decimal prices, with no logic of its own.
 */
namespace BraviMex.Communication.Events
{
    public class BasketItem
    {
        public int Id { get; set; }
        /// <summary>
        /// Nullable, so these stay null when unset, whereas Id defaults to zero.
        /// </summary>
        public int? BundleItemId { get; set; }
        public int? ComparisonItemId { get; set; }
        public string? Name { get; set; }
        public string? ProductType { get; set; }
        public string? ArticleNumber { get; set; }
        public string? Unit { get; set; }
        public int Index { get; set; }
        public int Quantity { get; set; }
        public decimal BasePrice { get; set; }
        public decimal ConfiguratorPrice { get; set; }
        public decimal NetPrice { get; set; }
    }
}
