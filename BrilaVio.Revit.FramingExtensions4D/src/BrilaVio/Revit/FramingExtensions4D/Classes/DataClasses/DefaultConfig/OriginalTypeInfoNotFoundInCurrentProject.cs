/*
 * Records a type's family name, name, UID, width and depth, taken from a CommonTypeInfoBase, a
 * SerializedType or raw values. It then matches either source kind against that record by identity
 * alone. The constructors copy values in, and the IsEqaulTo overloads compare.
 */
namespace BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    public class OriginalTypeInfoNotFoundInCurrentProject
    {
        public string TypeName { get; set; }
        /// <summary>
        /// Unlike the other properties, this has no setter, so it is fixed once a constructor
        /// assigns it.
        /// </summary>
        public string TypeFamilyName { get; }
        public string TypeUID { get; set; }
        public double Width { get; set; }
        public double Depth { get; set; }
		
        /// <summary>
        /// A null argument throws NullReferenceException on the first property read.
        /// </summary>
        public OriginalTypeInfoNotFoundInCurrentProject(CommonTypeInfoBase commonTypeInfo)
        {
            TypeName = commonTypeInfo.TypeName;
            TypeFamilyName = commonTypeInfo.TypeFamilyName;
            TypeUID = commonTypeInfo.TypeUID;
            Width = commonTypeInfo.Width;
            Depth = commonTypeInfo.Depth;            
        }

        public OriginalTypeInfoNotFoundInCurrentProject(OpeningModel.Configurations.LayeredTypes.SerializedType commonTypeInfo)
        {
            TypeName = commonTypeInfo.TypeName;
            TypeFamilyName = commonTypeInfo.TypeFamilyName;
            TypeUID = commonTypeInfo.TypeUID;
            Width = commonTypeInfo.Width;
            Depth = commonTypeInfo.Depth;
        }
        
        /// <summary>
        /// The family name comes before the type name here, the reverse of the property order.
        /// </summary>
        public OriginalTypeInfoNotFoundInCurrentProject(string typeFamilyName, string typeName, string typeUid, double width, double depth)
        {
            TypeFamilyName = typeFamilyName;
            TypeName = typeName;
            TypeUID = typeUid;
            Width = width;
            Depth = depth;
        }

        /// <summary>
        /// Compares family name, type name and UID but not Width or Depth, so the same identity
        /// with different sizes still matches. String == is ordinal and case-sensitive, and two
        /// null names count as equal. A null argument returns false.
        /// </summary>
        public bool IsEqaulTo(CommonTypeInfoBase commonTypeInfo)
        {
            return (commonTypeInfo != null
                && commonTypeInfo.TypeName == TypeName
                && commonTypeInfo.TypeFamilyName == TypeFamilyName
                && commonTypeInfo.TypeUID == TypeUID);
        }
        /// <summary>
        /// Uses the same identity rule as the CommonTypeInfoBase overload.
        /// </summary>
        public bool IsEqaulTo(OpeningModel.Configurations.LayeredTypes.SerializedType commonTypeInfo)
        {
            return (commonTypeInfo != null
                && commonTypeInfo.TypeName == TypeName
                && commonTypeInfo.TypeFamilyName == TypeFamilyName
                && commonTypeInfo.TypeUID == TypeUID);
        }
    }
}
