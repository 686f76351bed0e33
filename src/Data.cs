namespace Data
{
}
