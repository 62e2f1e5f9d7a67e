namespace BrilaVio.Utilities.Regression
{
   /// <summary>
   /// Regression type
   /// </summary>
   public enum RegressionType
   {
        /// <summary>
        /// Linear equation
        /// </summary>
       Linear, 
       /// <summary>
       /// Loagarithmic
       /// </summary>
       Logarithmic,
       /// <summary>
       /// Power
       /// </summary>
       Power
   }
}
