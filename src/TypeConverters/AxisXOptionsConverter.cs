/*
 * Supplies property-grid expansion for AxisXOptions: GetProperties ignores the passed value and
 * returns the type's properties filtered by the given attributes and sorted, and
 * GetPropertiesSupported tells the designer to ask for them.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.InteropServices;

using Arction.LightningChartBasic.Axes;
using Arction.LightningChartBasic.Titles;

namespace Arction.LightningChartBasic.TypeConverters
{
	/// <summary>
	/// Type converter for AxisXOptions class.
	/// </summary>
	[ Serializable() ]
	[ ComVisibleAttribute( true ) ]
	[ Description( "Type converter for AxisXOptions class." ) ]
	public class AxisXOptionsConverter : TypeConverter
	{
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			Type t = typeof(AxisXOptions);
			// Sort() with no arguments orders the descriptors alphabetically by property name.
			return TypeDescriptor.GetProperties(t, attributes).Sort();
		}
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}
	}
}
