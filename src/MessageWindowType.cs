/*
 * Serializable enum naming two message window kinds: Error and Confirm.
 */
using System;

[Serializable]
public enum MessageWindowType
{

	Error,
	Confirm
}
