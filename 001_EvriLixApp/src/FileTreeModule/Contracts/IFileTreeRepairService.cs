/*
 * Declares one asynchronous operation that repairs the file tree.
 */
namespace EvriLix.FileTreeModule.Contracts;

public interface IFileTreeRepairService
{
    Task RepairFileTree();
}
