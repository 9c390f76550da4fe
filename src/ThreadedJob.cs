using System.Threading;

/// <summary>
/// Runs ThreadFunction on a background thread. Update, called every frame, returns true once that
/// thread has finished, after calling OnFinished on the caller's thread, and only once.
/// </summary>
public class ThreadedJob
{
	volatile bool terminado;
	bool avisado;

	public void Start()
	{
		Thread hilo = new Thread(() => { ThreadFunction(); terminado = true; });
		hilo.IsBackground = true;
		hilo.Start();
	}

	public bool Update()
	{
		if (!terminado || avisado)
		{
			return false;
		}
		avisado = true;
		OnFinished();
		return true;
	}

	protected virtual void ThreadFunction()
	{
	}

	protected virtual void OnFinished()
	{
	}
}
