/*
 * Log levels in ascending order, Debug 0 through Error 3.
 */
namespace evdelin;

public enum LoggerLevel
{
	Debug,
	Info,
	Warning,
	Error
}
