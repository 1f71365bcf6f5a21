// Stand-in for the KFO component's interop library, which can't be had here. K3ServiceFunc's
// declarations name KFO.Vector and KFO.Dictionary as parameter and return types; nothing calls a
// member on them, so they are plain empty interfaces.
namespace KFO
{
    public interface Vector
    {
    }

    public interface Dictionary
    {
    }
}
