/*
 * Holds an article's id, authors, title and publication, set once in the constructor and readable
 * only through properties.
 */
namespace AI
{
    /// <summary>
    /// A published article whose comparison groups are in AI_Groups (table Articles).
    /// </summary>
    public class Article
    {
        private readonly int _id;
        private readonly string _authors;
        private readonly string _title;
        private readonly string _publication;

        /// <summary>
        /// No argument is checked, so a null text stays null and ArticleInfo shows it as empty.
        /// </summary>
        public Article(int id, string authors, string title, string publication)
        {
            _id = id;
            _authors = authors;
            _title = title;
            _publication = publication;
        }

        public int Id { get { return _id; } }
        public string Authors { get { return _authors; } }
        public string Title { get { return _title; } }
        public string Publication { get { return _publication; } }
    }
}
