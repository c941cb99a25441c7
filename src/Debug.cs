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
    /// logging cost nothing. With the symbol defined each call is handed to the UnityEngine.Debug
    /// method of the same name. Because this class is named Debug in the global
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
        UnityEngine.Debug.Break();
    }

    [Conditional("ENABLE_LOG")]
    public static void ClearDeveloperConsole()
    {
        UnityEngine.Debug.ClearDeveloperConsole();
    }

    [Conditional("ENABLE_LOG")]
    public static void DebugBreak()
    {
        UnityEngine.Debug.DebugBreak();
    }

    #region DrawLine
    /// <param name="start">start point</param>
    /// <param name="end">end point</param>
    [Conditional("ENABLE_LOG")]
    public static void DrawLine(Vector3 start, Vector3 end)
    {
        UnityEngine.Debug.DrawLine(start, end);
    }

    /// <param name="start">start point</param>
    /// <param name="end">end point</param>
    /// <param name="color">color</param>
    [Conditional("ENABLE_LOG")]
    public static void DrawLine(Vector3 start, Vector3 end, Color color)
    {
        UnityEngine.Debug.DrawLine(start, end, color);
    }

    /// <param name="start">start point</param>
    /// <param name="end">end point</param>
    /// <param name="color">color</param>
    /// <param name="duration">duration</param>
    [Conditional("ENABLE_LOG")]
    public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration)
    {
        UnityEngine.Debug.DrawLine(start, end, color, duration);
    }

    /// <param name="start">start point</param>
    /// <param name="end">end point</param>
    /// <param name="color">color</param>
    /// <param name="duration">duration</param>
    /// <param name="depthTest">depth tested needed</param>
    [Conditional("ENABLE_LOG")]
    public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration, bool depthTest)
    {
        UnityEngine.Debug.DrawLine(start, end, color, duration, depthTest);
    }
    #endregion

    #region DrawRay
    /// <param name="start">start point</param>
    /// <param name="dir">direction</param>
    [Conditional("ENABLE_LOG")]
    public static void DrawRay(Vector3 start, Vector3 dir)
    {
        UnityEngine.Debug.DrawRay(start, dir);
    }

    /// <param name="start">start point</param>
    /// <param name="dir">direction</param>
    /// <param name="color">color</param>
    [Conditional("ENABLE_LOG")]
    public static void DrawRay(Vector3 start, Vector3 dir, Color color)
    {
        UnityEngine.Debug.DrawRay(start, dir, color);
    }

    /// <param name="start">start point</param>
    /// <param name="dir">direction</param>
    /// <param name="color">color</param>
    /// <param name="duration">duration</param>
    [Conditional("ENABLE_LOG")]
    public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration)
    {
        UnityEngine.Debug.DrawRay(start, dir, color, duration);
    }

    /// <param name="start">start point</param>
    /// <param name="dir">direction</param>
    /// <param name="color">color</param>
    /// <param name="duration">duration</param>
    /// <param name="depthTest">depth tested needed</param>
    [Conditional("ENABLE_LOG")]
    public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration, bool depthTest)
    {
        UnityEngine.Debug.DrawRay(start, dir, color, duration, depthTest);
    }
    #endregion

    #region Assert
    /// <param name="condition"></param>
    [Conditional("ENABLE_LOG")]
    public static void Assert(bool condition)
    {
        UnityEngine.Debug.Assert(condition);
    }

    /// <param name="condition"></param>
    /// <param name="message"></param>
    [Conditional("ENABLE_LOG")]
    public static void Assert(bool condition, object message)
    {
        UnityEngine.Debug.Assert(condition, message);
    }
    #endregion

    #region Log
    /// <param name="message">object to be logged</param>
    [Conditional("ENABLE_LOG")]
    public static void Log(object message)
    {
        UnityEngine.Debug.Log(message);
    }

    /// <param name="message">object to be logged</param>
    /// <param name="context">context of the log</param>
    [Conditional("ENABLE_LOG")]
    public static void Log(object message, Object context)
    {
        UnityEngine.Debug.Log(message, context);
    }
    #endregion

    #region LogError
    /// <param name="message">object to be logged</param>
    [Conditional("ENABLE_LOG")]
    public static void LogError(object message)
    {
        UnityEngine.Debug.LogError(message);
    }

    /// <param name="message">object to be logged</param>
    /// <param name="context">context of the log</param>
    [Conditional("ENABLE_LOG")]
    public static void LogError(object message, Object context)
    {
        UnityEngine.Debug.LogError(message, context);
    }
    #endregion

    #region LogException
    /// <param name="exception">exception to be logged</param>
    [Conditional("ENABLE_LOG")]
    public static void LogException(System.Exception exception)
    {
        UnityEngine.Debug.LogException(exception);
    }

    /// <param name="exception">exception to logged</param>
    /// <param name="context">context of the log</param>
    [Conditional("ENABLE_LOG")]
    public static void LogException(System.Exception exception, Object context)
    {
        UnityEngine.Debug.LogException(exception, context);
    }
    #endregion

    #region LogWarning
    /// <param name="message">object to be logged</param>
    [Conditional("ENABLE_LOG")]
    public static void LogWarning(object message)
    {
        UnityEngine.Debug.LogWarning(message);
    }

    /// <param name="message">object to be logged</param>
    /// <param name="context">context of the log</param>
    [Conditional("ENABLE_LOG")]
    public static void LogWarning(object message, Object context)
    {
        UnityEngine.Debug.LogWarning(message, context);
    }
    #endregion
    #endregion
}
