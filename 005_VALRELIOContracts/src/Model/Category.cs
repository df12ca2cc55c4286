/*
 * A named category that holds an observable collection of groups, with an expanded flag that
 * NotMapped keeps out of the database mapping. Only the name constructor creates Groups; the
 * parameterless constructor leaves it null.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations.Schema;
using GalaSoft.MvvmLight;

namespace VALRELIO.Contracts.Model
{
    public class Category : ObservableObject
    {
        public int Id { get; set; }
        public string Name { get; set; }

        [NotMapped]
        public bool IsExpanded { get; set; }

        public ObservableCollection<CompGroup> Groups { get; set; }

        public Category()
        {}

        public Category(string name)
        {
            Name = name;
            Groups = new ObservableCollection<CompGroup>();
        }
    }
}
