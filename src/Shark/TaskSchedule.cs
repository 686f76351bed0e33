namespace Shark.TaskSchedule
{
}
