/*
 * Holds a Revit family symbol with a power and length value, and formats them as text.
 */
using Autodesk.Revit.DB;

namespace BrilaVio.Revit.Extentions.Calculate.Heating
{
    public class RadiatorSymbolInfo(FamilySymbol symbol, double Power, double Length)
    {
        public FamilySymbol symbol=symbol;
        public double Power = Power;
        public double Length = Length;

        /// <summary>
        /// A null symbol makes this throw, since it reads symbol.Id.
        /// </summary>
        public override string ToString() => $"symbolId={symbol.Id};Power={Power};Length={Length}";
    }
}
