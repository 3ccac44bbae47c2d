using System.Data;
using MelriNix.Classes;
using MelriNix.Classes.dbLayer;
using Xunit;

namespace Taldalin.Tests.MelriNix
{
    public class LabelTreeTests : TempDatabaseTest
    {
        [Fact]
        public void Create_rename_and_delete_a_label_with_its_children()
        {
            using (Label_dbl labels = new Label_dbl())
            {
                int work = labels.Label_Master_Insert("Work", 0);
                int project = labels.Label_Master_Insert("Project", work);
                labels.Label_Master_Update(project, "Projects", work);
                DataSet ds = labels.Label_Master_Display();
                Assert.Equal(2, ds.Tables[0].Rows.Count);
                labels.Label_Master_Delete(work);
                Assert.Equal(0, labels.Label_Master_Display().Tables[0].Rows.Count);
            }
        }
    }
}
