/*
 * Declares loading the file tree as one asynchronous operation.
 */
namespace EvriLix.Shared.Contracts.FileTreeManager;

public interface IFileTreeManager
{
    Task LoadTree();
}
