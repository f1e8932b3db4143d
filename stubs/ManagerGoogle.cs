// Stand-in of the ad service that the scenes call: each banner it would show is printed as one line.
using System;

public class ManagerGoogle
{
	public static readonly ManagerGoogle Instance = new ManagerGoogle();

	public void ShowFullscreenBanner()
	{
		Console.WriteLine("[ads] fullscreen banner");
	}

	public void ShowSmallBanner()
	{
		Console.WriteLine("[ads] small banner");
	}
}
