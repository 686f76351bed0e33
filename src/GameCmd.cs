namespace GameCmd
{
}
