// Stands in for the GDPR strings server (the web script that gives the consent dialog its texts): a LocalHttpServer on this machine
// that answers every request with the strings of GDPRStrings.json.
using System;
using System.IO;

public static class GDPRStringsServer
{
	public static LocalHttpServer Start()
	{
		string strings = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "GDPRStrings.json"));
		return new LocalHttpServer(request => (200, strings));
	}
}
