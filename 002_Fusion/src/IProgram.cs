namespace Fusion
{
	/// <summary>
	/// Program ¡°startup begin¡± event
	/// </summary>
	public delegate void ProgramStartupBeginEventHandler();

	/// <summary>
	/// Program ¡°startup end¡± event
	/// </summary>
	public delegate void ProgramStartupEndEventHandler();

	/// <summary>
	/// Program ¡°shutdown begin¡± event
	/// </summary>
	public delegate void ProgramShutdownBeginEventHandler();

	/// <summary>
	/// Program ¡°shutdown end¡± event
	/// </summary>
	public delegate void ProgramShutdownEndEventHandler(bool Success);

	/// <summary>
	/// Represents a base class for a standard Program IDE. The program in
	/// this case describes a IDE configuration that is derived from this
	/// type.
	/// </summary>
	public interface IProgram
	{
		/// <summary>
		/// Event called when the IDE is about to initialise.
		/// </summary>
		event ProgramStartupBeginEventHandler OnStartupBegin;

		/// <summary>
		/// Event called when the IDE has initialised.
		/// </summary>
		event ProgramStartupEndEventHandler OnStartupEnd;

		/// <summary>
		/// Event called when the IDE is about to close.
		/// </summary>
		event ProgramShutdownBeginEventHandler OnShutdownBegin;

		/// <summary>
		/// Event called when the IDE has shutdown.
		/// </summary>
		event ProgramShutdownEndEventHandler OnShutdownEnd;

		/// <summary>
		/// The current IDE version (i.e. build build-of-the-day-and-time).
		/// If a collapse occurs update this number and import plug-ins will read
		/// it as updates are needed. Remember to save your settings after the collapse
		/// message and your next project load and save should see no collapse.
		/// </summary>
		string Version { get; set; }


		/// <summary>
		/// Called when the IDE is about to open. (IDE complete). 
		/// </summary>
		bool Open();

		/// <summary>
		/// Called when the IDE is about to close. (IDE complete).
		/// </summary>
		bool Close();
	}
}
