// Stand-in for SunnyUI, which is not served here. The files only import the namespace.
namespace Sunny.UI
{
}
