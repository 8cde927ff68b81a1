// Stand-in for Spire.Xls, which is not served here. The files only import the namespace.
namespace Spire.Xls
{
}
