/*
 * Declares an empty CustomEntry class and a behavior that trims an Entry's text to at most 20
 * characters on each change.
 */
using Xamarin.Forms;

namespace GalriNor.View
{
	public class CustomEntry
	{
		public CustomEntry()
		{
		}
	}

	public class Check20Behavior : Behavior<Entry>
	{
		protected override void OnAttachedTo(Entry bindable)
		{
			// Unsubscribing in OnDetachingFrom stops the Entry from keeping the handler after the
			// behavior is removed.
			bindable.TextChanged += CheckString;

			base.OnAttachedTo(bindable);
		}

		protected override void OnDetachingFrom(Entry bindable)
		{
			bindable.TextChanged -= CheckString;

			base.OnDetachingFrom(bindable);
		}

		private void CheckString(object sender, TextChangedEventArgs e)
		{
			if (e == null)
			{
				return;
			}

			// 20文字より長い文字列の場合は切り出す
			if (!string.IsNullOrEmpty(e.NewTextValue) && e.NewTextValue.Length > 20)
			{
				string newString = e.NewTextValue.Substring(0, 20);
				var entry = (Entry)sender;
				// Setting Text raises TextChanged again, but the 20-character value fails the
				// length test, so the handler doesn't loop.
				entry.Text = newString;
			}
		}
	}
}
