/*
 * Carries one text string through events, such as the debug messages that device discovery
 * forwards.
 */
using System;

public class StringEventArgs : EventArgs
{
	public string str;

	public StringEventArgs(string str)
	{
		this.str = str;
	}
}
