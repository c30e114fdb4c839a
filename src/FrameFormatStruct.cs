/*
 * Pairs an integer value with a string; the constructor copies both arguments and swallows any
 * exception.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RadioManager
{
	internal class FrameFormatStruct
	{
	public int value;

	public string Text;

	public FrameFormatStruct(ref int v, ref string T)
	{
	try {
	value = v;
	Text = T;
	} catch (Exception ex) {
	ProjectData.SetProjectError(ex);
	ProjectData.ClearProjectError();
	}
	}
	}
}
