// Stand-in for the publisher's tester service, which is not here: the service raises TesterEventIm
// with the device's tester status.
using System;

public static class GameConfigs2015
{
	public static Action<bool> TesterEventIm;
}
