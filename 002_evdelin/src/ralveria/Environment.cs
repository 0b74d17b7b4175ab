/*
 * Names the two environments, Production and Staging.
 */
namespace ralveria;

public enum Environment
{
	Production,
	Staging
}
