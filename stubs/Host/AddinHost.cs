// Stand-in for the broadcasting program's side of the add-in interface: its settings, its
// data store kept in files, and its localization folder. It is not the host's code.
using System.IO;
using BriviRa.Quamelix.AddinFramework;

namespace Host
{
	public class AddinHost : IAddinHost
	{
		private readonly string _resolution;
		private readonly string _dataFolder;

		public AddinHost(string resolution, string dataFolder, string localizationPath)
		{
			_resolution = resolution;
			_dataFolder = dataFolder;
			LocalizationPath = localizationPath;
		}

		public string LocalizationPath { get; private set; }

		public string GetProperty(string name)
		{
			return name == "resolution" ? _resolution : null;
		}

		public string LoadShareServiceData(string id)
		{
			string path = Path.Combine(_dataFolder, id);
			return File.Exists(path) ? File.ReadAllText(path) : null;
		}

		public void StoreShareServiceData(string id, string data)
		{
			Directory.CreateDirectory(_dataFolder);
			File.WriteAllText(Path.Combine(_dataFolder, id), data);
		}
	}
}
