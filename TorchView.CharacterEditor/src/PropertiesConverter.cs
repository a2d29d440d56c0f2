using System;
using System.Globalization;
using System.Windows.Data;

namespace TorchView.CharacterEditor {
	/// <summary>
	/// Turns an object into the PropertyViewModel tree of its properties.
	/// </summary>
	public sealed class PropertiesConverter : IValueConverter {
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			return value == null ? null : PropertyViewModel.GetProperties(value);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			throw new NotSupportedException();
		}
	}
}
