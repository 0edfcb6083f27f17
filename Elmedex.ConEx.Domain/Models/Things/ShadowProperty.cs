/*
 * Base for shadow properties that refresh from a dictionary. Subclasses implement Update, and they
 * can use TryGetProperty to copy a found key's value into a field and report it through
 * OnPropertyChanged.
 */
using System.Collections.Generic;

namespace Elmedex.ConEx.Domain.Models.Things
{
	public abstract class ShadowProperty : Attachable, IShadowProperty
	{
		public abstract bool Update(IDictionary<string,object> dict);

		protected virtual bool TryGetProperty<T>(IDictionary<string,object> dict, string propertyName, ref T storage)
        {
			object dictValue;
			if(!dict.TryGetValue(propertyName, out dictValue)) return false;

			// A missing key returns false and leaves storage unchanged. The cast is a direct
			// unbox, so a boxed long read into an int field throws InvalidCastException.
			storage = (T)dictValue;
			OnPropertyChanged(propertyName);
			return true;
		}
	}
}
