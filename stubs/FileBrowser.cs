// Stand-in for the file-browser component on the menu object. Organisation drives it only by messages:
// SetPath, OpenFileWindow, OpenFolderWindow(allowCancel) and CloseFileWindow. It answers with OpenFile(full path)
// or OpenFolder(path ending in '/').
using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Draws buttons for the parent folder, the subfolders and, in file mode, the files; choosing a
/// file or pressing Select closes the window and sends OpenFile or OpenFolder back to the same
/// object.
/// </summary>
public class FileBrowser : MonoBehaviour
{
	string path = "";
	bool open;
	bool allowCancel;
	FileType mode;

	public void SetPath(string startPath)
	{
		path = String.IsNullOrEmpty(startPath) || !Directory.Exists(startPath) ? Environment.GetEnvironmentVariable("HOME") : startPath;
	}

	public void OpenFileWindow() { mode = FileType.Open; allowCancel = true; open = true; }

	public void OpenFolderWindow(bool allowCancel) { mode = FileType.Folder; this.allowCancel = allowCancel; open = true; }

	public void CloseFileWindow() { open = false; }

	public void OnGUI()
	{
		if (!open) return;
		GUI.Window(1, new Rect(Screen.width / 2 - 300, 100, 600, 500), id => DrawWindow(), mode == FileType.Folder ? "Choose a folder: " + path : "Open a file: " + path);
	}

	void DrawWindow()
	{
		if (String.IsNullOrEmpty(path)) SetPath(null);
		if (GUI.Button(new Rect(10, 30, 580, 25), "..")) { path = Path.GetDirectoryName(path.TrimEnd('/')) ?? path; return; }
		int row = 2;
		foreach (string folder in Directory.GetDirectories(path).OrderBy(f => f))
			if (GUI.Button(new Rect(10, row++ * 26, 580, 25), Path.GetFileName(folder))) { path = folder; return; }
		if (mode == FileType.Open)
			foreach (string file in Directory.GetFiles(path).OrderBy(f => f))
				if (GUI.Button(new Rect(10, row++ * 26, 580, 25), Path.GetFileName(file))) { open = false; SendMessage("OpenFile", file); return; }
		if (mode == FileType.Folder && GUI.Button(new Rect(480, 460, 100, 30), "Select"))
		{
			open = false;
			SendMessage("OpenFolder", path.TrimEnd('/') + "/");
			return;
		}
		if (allowCancel && GUI.Button(new Rect(370, 460, 100, 30), "Cancel")) open = false;
	}
}
