// Stand-in for Android starting the app: creates MainActivity as the system does, lets the main
// thread settle, then prints the page on top of the screen: its title and the texts it shows.
using System;
using System.Collections;
using System.Linq;
using System.Threading;
using Android.OS;
using AutoGuide.Droid;
using Xamarin.Forms;

var activity = new MainActivity();
activity.PerformCreate(null);
Thread.Sleep(1000);
Looper.MainLooper.Send(_ => Print(activity.PageOnScreen, ""), null);

static void Print(Element element, string indent)
{
	switch (element)
	{
		case Page page:
			Console.WriteLine(indent + "[" + page.GetType().Name + "] " + page.Title);
			break;
		case Label label when !string.IsNullOrEmpty(label.Text):
			Console.WriteLine(indent + label.Text);
			break;
		case Button button:
			Console.WriteLine(indent + "(" + button.Text + ")");
			break;
		case Entry entry:
			Console.WriteLine(indent + "[" + entry.Text + "]");
			break;
		case ListView list when list.ItemsSource != null:
			var items = list.IsGroupingEnabled ? list.ItemsSource.Cast<IEnumerable>().SelectMany(group => group.Cast<object>()) : list.ItemsSource.Cast<object>();
			foreach (var item in items)
			{
				var row = (Cell)list.ItemTemplate.CreateContent();
				row.BindingContext = item;
				Console.WriteLine(indent + "- " + string.Join(" ", Texts(row)));
			}
			return;
	}
	foreach (var child in ((IElementController)element).LogicalChildren)
		Print(child, indent + "  ");
}

static System.Collections.Generic.IEnumerable<string> Texts(Element element) =>
	(element is Label label && !string.IsNullOrEmpty(label.Text) ? new[] { label.Text } : Enumerable.Empty<string>())
		.Concat(((IElementController)element).LogicalChildren.SelectMany(Texts));
