using System;

namespace Arction.LightningChartBasic.TypeConverters
{
    /// <summary>
    /// Lets a property grid expand the object and list its properties. Any type marked with this
    /// converter shows its public properties as child rows, sorted by name.
    /// </summary>
    [Serializable]
    [System.ComponentModel.Description("General type converter.")]
    [System.Runtime.InteropServices.ComVisible(true)]
    /// <summary>
    /// General type converter.
    /// </summary>
    public class GeneralTypeConverter : System.ComponentModel.TypeConverter
    {
        /// <summary>
        /// Gets a collection of properties.
        /// </summary>
        /// <param name="context">An object for retrieving additional information about the environment.</param>
        /// <param name="value">An object of type Type for retrieving the properties of the object.</param>
        /// <param name="attributes">An array of System.Attribute objects to use as a filter. This can be a null.</param>
        /// <returns>A collection of property descriptors.</returns>
        public override System.ComponentModel.PropertyDescriptorCollection GetProperties(System.ComponentModel.ITypeDescriptorContext context, Object value, Attribute[] attributes)
        {
            // Throws if value is null; the grid is expected to pass the instance being edited.
            System.Type t = value.GetType();

            // Return the sorted property descriptors for the value's type.
            return System.ComponentModel.TypeDescriptor.GetProperties(t, attributes).Sort(new string[0]);
        }


        /// <summary>
        /// Determines if getting the properties of an object based on the context provided is supported
        /// </summary>
        /// <param name="context">An object for retrieving additional information about the environment.</param>
        /// <returns>true for always supporting getting the properties of an object</returns>
        public override bool GetPropertiesSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Always true, so the grid always offers expansion regardless of context.
            return true;
        }
    }
}
