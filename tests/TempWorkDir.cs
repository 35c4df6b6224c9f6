using System;
using System.IO;

// A fresh temporary folder as the working directory for the files the code reads and writes
// relative to it; the old working directory comes back on Dispose.
sealed class TempWorkDir : IDisposable
{
	readonly string old = Environment.CurrentDirectory;
	readonly string dir = Path.Combine(Path.GetTempPath(), "tm-" + Guid.NewGuid().ToString("N"));

	public TempWorkDir()
	{
		Directory.CreateDirectory(dir);
		Environment.CurrentDirectory = dir;
	}

	public void Dispose()
	{
		Environment.CurrentDirectory = old;
		Directory.Delete(dir, true);
	}
}
