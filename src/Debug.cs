using System.Diagnostics;
using UnityEngine;

/// <summary>
/// Debug logging class used for logging so the logging can easily be removed for final source.
/// </summary>
public class Debug
{
    #region Methods
	/// <summary>
	/// Forwards to Unity's own Debug so the setting behaves the same whether or not ENABLE_LOG is
	/// defined.
	/// </summary>
	public static bool developerConsoleVisible
	{
		get
		{
			return UnityEngine.Debug.developerConsoleVisible;
		}
		set
		{
			UnityEngine.Debug.developerConsoleVisible = value;
		}
	}
    
	public static bool isDebugBuild
	{
		get
		{
			return UnityEngine.Debug.isDebugBuild;
		}
	}

    /// <summary>
    /// Every method below is marked Conditional("ENABLE_LOG"): without that symbol the compiler
    /// drops each call entirely, including evaluation of its arguments, so strings built for
    /// logging cost nothing. Even with the symbol defined the bodies are empty, so these calls
    /// never draw, assert or log anything. Because this class is named Debug in the global
    /// namespace, it hides UnityEngine.Debug in scripts that refer to Debug unqualified, and their
    /// logging calls land here. Code that must really reach Unity's logger has to name
    /// UnityEngine.Debug in full, as the two properties above do. Methods must stay void for
    /// Conditional to be allowed, so adding a return value to any of them would stop this file
    /// compiling. The properties cannot take the attribute, which is why they still pass through to
    /// Unity in every build.
    /// </summary>
    [Conditional("ENABLE_LOG")]
    public static void Break()
    {
    }

    [Conditional("ENABLE_LOG")]
    public static void ClearDeveloperConsole()
    {
    }

    [Conditional("ENABLE_LOG")]
    public static void DebugBreak()
    {
    }

    #region DrawLine
    /// <param name="start">start point</param>
    /// <param name="end">end point</param>
    [Conditional("ENABLE_LOG")]
    public static void DrawLine(Vector3 start, Vector3 end)
    {
    }

    /// <param name="start">start point</param>
    /// <param name="end">end point</param>
    /// <param name="color">color</param>
    [Conditional("ENABLE_LOG")]
    public static void DrawLine(Vector3 start, Vector3 end, Color color)
    {
    }

    /// <param name="start">start point</param>
    /// <param name="end">end point</param>
    /// <param name="color">color</param>
    /// <param name="duration">duration</param>
    [Conditional("ENABLE_LOG")]
    public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration)
    {
    }

    /// <param name="start">start point</param>
    /// <param name="end">end point</param>
    /// <param name="color">color</param>
    /// <param name="duration">duration</param>
    /// <param name="depthTest">depth tested needed</param>
    [Conditional("ENABLE_LOG")]
    public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration, bool depthTest)
    {
    }
    #endregion

    #region DrawRay
    /// <param name="start">start point</param>
    /// <param name="dir">direction</param>
    [Conditional("ENABLE_LOG")]
    public static void DrawRay(Vector3 start, Vector3 dir)
    {
    }

    /// <param name="start">start point</param>
    /// <param name="dir">direction</param>
    /// <param name="color">color</param>
    [Conditional("ENABLE_LOG")]
    public static void DrawRay(Vector3 start, Vector3 dir, Color color)
    {
    }

    /// <param name="start">start point</param>
    /// <param name="dir">direction</param>
    /// <param name="color">color</param>
    /// <param name="duration">duration</param>
    [Conditional("ENABLE_LOG")]
    public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration)
    {
    }

    /// <param name="start">start point</param>
    /// <param name="dir">direction</param>
    /// <param name="color">color</param>
    /// <param name="duration">duration</param>
    /// <param name="depthTest">depth tested needed</param>
    [Conditional("ENABLE_LOG")]
    public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration, bool depthTest)
    {
    }
    #endregion

    #region Assert
    /// <param name="condition"></param>
    [Conditional("ENABLE_LOG")]
    public static void Assert(bool condition)
    {
    }

    /// <param name="condition"></param>
    /// <param name="message"></param>
    [Conditional("ENABLE_LOG")]
    public static void Assert(bool condition, object message)
    {
    }
    #endregion

    #region Log
    /// <param name="message">object to be logged</param>
    [Conditional("ENABLE_LOG")]
    public static void Log(object message)
    {
    }

    /// <param name="message">object to be logged</param>
    /// <param name="context">context of the log</param>
    [Conditional("ENABLE_LOG")]
    public static void Log(object message, Object context)
    {
    }
    #endregion

    #region LogError
    /// <param name="message">object to be logged</param>
    [Conditional("ENABLE_LOG")]
    public static void LogError(object message)
    {
    }

    /// <param name="message">object to be logged</param>
    /// <param name="context">context of the log</param>
    [Conditional("ENABLE_LOG")]
    public static void LogError(object message, Object context)
    {
    }
    #endregion

    #region LogException
    /// <param name="exception">exception to be logged</param>
    [Conditional("ENABLE_LOG")]
    public static void LogException(System.Exception exception)
    {
    }

    /// <param name="exception">exception to logged</param>
    /// <param name="context">context of the log</param>
    [Conditional("ENABLE_LOG")]
    public static void LogException(System.Exception exception, Object context)
    {
    }
    #endregion

    #region LogWarning
    /// <param name="message">object to be logged</param>
    [Conditional("ENABLE_LOG")]
    public static void LogWarning(object message)
    {
    }

    /// <param name="message">object to be logged</param>
    /// <param name="context">context of the log</param>
    [Conditional("ENABLE_LOG")]
    public static void LogWarning(object message, Object context)
    {
    }
    #endregion
    #endregion
}
