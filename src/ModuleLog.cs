namespace Module.Log
{
}
