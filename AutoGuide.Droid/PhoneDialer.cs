/*
 * Android IDialer for DependencyService: starts a direct call intent, returning false only when no
 * application context exists.
 */
using Android.Content;
using AutoGuide.Classes;
using AutoGuide.Droid;
using Xamarin.Forms;

[assembly: Dependency(typeof(PhoneDialer))]
namespace AutoGuide.Droid
{
	public class PhoneDialer : IDialer
	{
		public bool Dial(string number)
		{
			var context = Android.App.Application.Context;
			if (context == null)
				return false;

			var intent = new Intent(Intent.ActionCall);
			// For example, 112 becomes the URI tel:112.
			intent.SetData(Android.Net.Uri.Parse("tel:" + number));
			intent.AddFlags(ActivityFlags.NewTask);
			context.StartActivity(intent);
			return true;
		}
	}
}
