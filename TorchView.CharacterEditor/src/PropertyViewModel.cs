using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace TorchView.CharacterEditor {
	public class PropertyViewModel {
		/// <summary>
		/// Initializes a new PropertyViewModel instance.
		/// </summary>
		private PropertyViewModel() {
		}

		/// <summary>
		/// Gets or sets the name of the property.
		/// </summary>
		public string Property {
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the value. When the object is a collection,
		/// this value takes text of the form "Count: XX".
		/// </summary>
		public object Value {
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the IEnumerable of sub items to display.
		/// </summary>
		public IEnumerable SubItems {
			get;
			set;
		}

		/// <summary>
		/// Gets a PropertyViewModel for the value using the
		/// passed in PropertyDescriptor.
		/// </summary>
		/// <param name="value">The value from which to pull information.</param>
		/// <param name="pd">The property descriptor used to extract information.</param>
		/// <returns>A PropertyViewModel with appropriate information.</returns>
		public static PropertyViewModel GetContainer(object value, PropertyDescriptor pd) {
			var val = pd.GetValue(value);
			// Sub items must come from the original value, before a collection is replaced by its
			// count text.
			var subItems = GetSubItems(val);
			var coll = val as ICollection;
			// For a collection of three items, Value becomes "Count: 3".
			if(coll != null)
				val = string.Format("Count: {0}", coll.Count);
			
			return new PropertyViewModel() {
				Property = pd.DisplayName,
				Value = val,
				SubItems = subItems
			};
		}

		/// <summary>
		/// Gets and IEnumerable of subitems for the passed in 
		/// value.
		/// </summary>
		/// <param name="propertyValue">Property to serve up as heirarchal items.</param>
		/// <returns>An IEnumerable.</returns>
		private static IEnumerable GetSubItems(object propertyValue) {
			IEnumerable subs = null;

			if(propertyValue != null) {
				var coll = propertyValue as ICollection;

				if(coll != null)
					subs = coll.Cast<object>().Select((o, index) => new PropertyViewModel() {
						Property = index.ToString(),
						Value = o,
						SubItems = GetSubItems(o)
					});
				else if(propertyValue.GetType().IsClass)
					subs = GetProperties(propertyValue);
			}

			return subs;
		}

		/// <summary>
		/// Gets a an array of PropertyViewModel instances representing
		/// the heirarchal view of the properties represented by 
		/// the passed in object.
		/// </summary>
		/// <param name="value">The value to create view of.</param>
		/// <returns>A Collection of PropertyViewModel instances.</returns>
		public static IList<PropertyViewModel> GetProperties(object value) {
			// ToArray builds the children at once, so nested class properties expand recursively
			// when the parent is built.
			return TypeDescriptor.GetProperties(value)
				.Cast<PropertyDescriptor>()
				.Select(pd => GetContainer(value, pd))
				.ToArray();
		}
	}
}
