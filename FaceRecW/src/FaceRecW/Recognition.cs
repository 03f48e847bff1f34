/*
 * Defines the structs exchanged with the native face library, laid out sequentially so field order
 * must match the native definitions, plus a Recognition class that cannot be constructed from
 * outside.
 */
using System;

namespace FaceRecW
{
	class Recognition
	{
		private Recognition()
		{
		}
	}

	/// <summary>
	/// Ansi charset with ByValTStr stores each string inline as a fixed 260-character buffer, so
	/// longer strings are cut to fit.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Ansi )]
	public struct Face
	{
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 260)]
		public String filename;
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 260)]
		public String fixedFilename;
		public int x, y, width, height;
		public int hasRedEyes;
		public int numOfEyes;
		public MyRGB FaceColor;
		public MyRGB EyeColor;
		public Point1 rightEye;
		public Point1 leftEye;
	}

	/// <summary>
	/// Filled by FindFaces next to each Face, holding extra eye and mouth points and eye boxes.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
	public struct FaceDataEx
	{
		public Point1 rightEye1, rightEye2, leftEye1, leftEye2;
		public Box RightEyeBox, LeftEyeBox;
		public Point1 mouthLeft, mouthRight;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
	public struct Box
	{
		public Point1 Top, Right;
	}
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
	public struct Point1
	{
		public int x;
		public int y;
	}
	/// <summary>
	/// Three single bytes, one each for red, green and blue, matching the native colour layout.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
	public struct MyRGB
	{
		public byte r;
		public byte g;
		public byte b;
	};
}
