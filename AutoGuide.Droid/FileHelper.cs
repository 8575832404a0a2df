/*
 * Registered for DependencyService, resolves IFileHelper on Android by joining a file name onto
 * the app's personal folder.
 */
using System;
using System.IO;
using AutoGuide.Classes;
using AutoGuide.Droid;
using Xamarin.Forms;

[assembly: Dependency(typeof(FileHelper))]
namespace AutoGuide.Droid
{
	public class FileHelper : IFileHelper
	{
		public string GetLocalFilePath(string filename)
		{
			string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			return Path.Combine(path, filename);
		}
	}
}
