namespace Jalvanor.SRM3006.Infrastructure.Interface.Services
{
    public enum SoftwareLicenceMode
    {
        /// <summary>No licence: the program runs without the licensed modules.</summary>
        None,
        /// <summary>A licence that is not in force.</summary>
        Inactive,
        /// <summary>A licence in force.</summary>
        Active
    }
}
