using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts{
    /// <summary>
    /// Language identified by its ISO code.
    /// </summary>
    public interface ILanguageEntity :IEntity 
    {
        ///<summary>
        /// Language ISO Code
        /// </summary> 
        string LanguageISOCode { get; set; }
    }
}
