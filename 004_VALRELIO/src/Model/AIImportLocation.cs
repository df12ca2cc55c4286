/*
 * Builds the four import-location choices for one ImportTest: default folder, specific folder,
 * specific file, and do not import. Each choice is an AIImportLocationRow made in the constructor
 * and given the same ImportTest, a label constant, a starting path and a checked flag. The row
 * collection and the top-level SelectedPath notify bound views through ObservableObject.Set when
 * they are replaced. Only the default-folder row starts checked, and its path comes from
 * PreferencesViewModel.GetDefaultImportFolder. The two specific rows start empty and unchecked,
 * and their browse buttons let the user fill them in later.
 */
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;
using VALRELIO.ViewModel;
using VALRELIO.Properties;
using VALRELIO.Contracts.Model;
using System.IO;
using VALRELIO.Contracts.Services;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;

namespace VALRELIO.Model
{
    /// <summary>
    /// Tell the app where the import file is
    /// </summary>

    public class AIImportLocation : ObservableObject
    {
        /// <summary>
        /// The test this location belongs to; the constructor stores it here and also hands it to
        /// every row.
        /// </summary>
        public ImportTest ImportTest { get; set; }

        /// <summary>
        /// The empty collection from this initializer is replaced in the constructor, so after
        /// construction the property holds the four rows built there.
        /// </summary>
        private ObservableCollection<AIImportLocationRow> _aiImportLocationRows = new ObservableCollection<AIImportLocationRow>();
        public ObservableCollection<AIImportLocationRow> AIImportLocationRows
        {
            get
            {
                return _aiImportLocationRows;
            }
            set
            {
                // Set notifies only when the new collection is a different reference; adding or
                // removing rows inside the collection is reported by its own CollectionChanged
                // event instead.
                Set(() => AIImportLocationRows, ref _aiImportLocationRows, value);
            }
        }

        /// <summary>
        /// Placeholder text that stays in place until a caller assigns a path, because the
        /// constructor leaves this property untouched.
        /// </summary>
        private string _selectedPath = "No path selected";
        public string SelectedPath
        {
            get
            {
                return _selectedPath;
            }
            set
            {
                Set(() => SelectedPath, ref _selectedPath, value);
            }
        }
        /// <summary>
        /// Label text for the rows; each of the four constants is used once, as the label of the
        /// row with the matching import type.
        /// </summary>
        public const string DEFAULT_FOLDER_STR = "Default Folder";
        public const string SPECIFIC_FOLDER_STR = "Specific Folder";
        public const string SPECIFIC_FILE_STR = "Specific File";
        public const string DO_NOT_IMPORT_STR = "Do Not Import";

        /// <summary>
        /// Takes the test whose default folder seeds the first row, so the default path is read
        /// once, at construction.
        /// </summary>
        public AIImportLocation(ImportTest importTest)
        {
            this.ImportTest = importTest;
            // Rows are added in this order, which is the order a binding enumerates them; the
            // default-folder row has a text box but no browse button, the specific folder and file
            // rows have both, and the do-not-import row has neither and starts with an empty path.
            AIImportLocationRows = new ObservableCollection<AIImportLocationRow>() {
                                                                                  new AIImportLocationRow(importTest                              //import Test
                                                                                                        , false                                   //has browse button
                                                                                                        , AIImportTypes.DEFAULT_FOLDER            //import type
                                                                                                        , DEFAULT_FOLDER_STR                      //label name
                                                                                                        , true                                    //has text box
                                                                                                        , PreferencesViewModel.GetDefaultImportFolder(importTest)       //folder or file
                                                                                                        , true                                    //is checked
                                                                                                        ),
                                                                                 new AIImportLocationRow(importTest                             //import Test
                                                                                                        , true                                  //has browse button
                                                                                                        , AIImportTypes.SPECIFIC_FOLDER         //import type
                                                                                                        , SPECIFIC_FOLDER_STR                   //label name
                                                                                                        , true                                  //has text box
                                                                                                        , ""                                    //folder or file
                                                                                                        , false                                 //is checked
                                                                                                        ),
                                                                                 new AIImportLocationRow(importTest                             //import Test
                                                                                                        , true                                  //has browse button
                                                                                                        , AIImportTypes.SPECIFIC_FILE           //import type
                                                                                                        , SPECIFIC_FILE_STR                     //label name
                                                                                                        , true                                  //has text box
                                                                                                        , ""                                    //folder or file
                                                                                                        , false                                 //is checked
                                                                                                        ),  
                                                                                 new AIImportLocationRow(importTest                             //import Test
                                                                                                        , false                                 //has browse button
                                                                                                        , AIImportTypes.DONT_IMPORT             //import type
                                                                                                        , DO_NOT_IMPORT_STR                     //label name
                                                                                                        , false
                                                                                                        , ""                                    //folder or file
                                                                                                        , false                                 //is checked
                                                                                                        ),   
                                                };

        }
    }
}
