namespace PelvoZa.libSvUtilities.CustomColors
{
}
