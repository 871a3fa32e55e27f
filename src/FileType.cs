/*
 * Serializable enum naming three file choices: Open, Save and Folder.
 */
using System;

[Serializable]
public enum FileType
{

	Open,
	Save,
	Folder
}
