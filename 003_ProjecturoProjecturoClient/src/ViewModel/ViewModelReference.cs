namespace Projecturo.ProjecturoClient.ViewModel
{
    /// <summary>
    /// The id under which ViewModelManager keeps a view model, and the id of its parent (0: none).
    /// </summary>
    public class ViewModelReference
    {
        public long CurrentViewModelId { get; set; }
        public long ParentViewModelId { get; set; }
    }
}
