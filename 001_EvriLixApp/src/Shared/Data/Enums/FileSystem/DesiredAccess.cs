/*
 * Access requested when opening a file; only None is defined.
 */
namespace EvriLix.Shared.Data.Enums.FileSystem;

public enum DesiredAccess
{
    None,
}
