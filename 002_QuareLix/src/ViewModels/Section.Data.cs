namespace QuareLix.ViewModels
{
	public partial class Section
	{
      
    }
}
