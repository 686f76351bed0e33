namespace GF
{
}
