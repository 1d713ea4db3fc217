    /*
     * One line item inside a BasketChanged message: product identity, position, unit, quantity and
     * three price figures.
     */
    namespace BraviMex.Communication.Events;

    public class BasketItemChanged
    {
        public int Id { get; set; }
        /// <summary>
        /// Both link ids are nullable ints and stay null when unset.
        /// </summary>
        public int? BundleItemId { get; set; }
        public int? ComparisonItemId { get; set; }
        public string Name { get; set; }
        public string ProductType { get; set; }
        public string ArticleNumber { get; set; }
        public string Unit { get; set; }
        public int Index { get; set; }
        public int Quantity { get; set; }
        /// <summary>
        /// Prices are decimal, so sums of them keep exact cents.
        /// </summary>
        public decimal BasePrice { get; set; }
        public decimal ConfiguratorPrice { get; set; }
        public decimal NetPrice { get; set; }
    }
