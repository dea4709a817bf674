/*
 * Holds per-type metadata for JSON mapping: the element type, whether the type is dictionary-like,
 * and its properties keyed by name.
 */
using System;
using System.Collections.Generic;


namespace LitJson
{
	internal struct ObjectMetadata {
		private Type element_type;
		private bool is_dictionary;
		private IDictionary<string, PropertyMetadata> properties;

		public Type ElementType {
			get {
				// An unset element type falls back to JsonData, so callers always receive a usable
				// type.
				if (element_type == null)
					return typeof(JsonData);

				return element_type;
			}

			set { element_type = value; }
		}

		public bool IsDictionary {
			get { return is_dictionary; }
			set { is_dictionary = value; }
		}

		public IDictionary<string, PropertyMetadata> Properties {
			get { return properties; }
			set { properties = value; }
		}
	}

}
