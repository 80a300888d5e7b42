/*
 * One callback per toolbar action, each taking the ImageButton involved, so a single object can
 * handle every button a screen shows, such as search, query, script, mail, home, save, open and
 * expand/collapse.
 */
using Android.Widget;

namespace TelroTor.Controls {
	/// <summary>
	/// Implementers must supply all these members, even for actions their screen never shows.
	/// </summary>
	public interface IToolbarAction {
		void add( ImageButton button );
		void edit( ImageButton button );
		void delete( ImageButton button );
		void refresh( ImageButton button );
		void next( ImageButton button );
		void search( ImageButton button );
		void query( ImageButton button );
		void script( ImageButton button );
		void mail( ImageButton button );
		void home( ImageButton button );
		void dependent( ImageButton button );
		void reference( ImageButton button );
		void start( ImageButton button );
		void stop( ImageButton button );
		void history( ImageButton button );
		void note( ImageButton button );
		void unlock( ImageButton button );
		void undo( ImageButton button );
		void checkin( ImageButton button );
		void checkout( ImageButton button );
		void pause( ImageButton button );
		void restart( ImageButton button );
		void suspend( ImageButton button );
		void help( ImageButton button );
		void size( ImageButton button );
		void calendar( ImageButton button );
		void detail( ImageButton button );
		void settings( ImageButton button );
		void store( ImageButton button );
		/// <summary>
		/// Separate from add, edit and delete above: one callback for the combined add/edit/delete
		/// button.
		/// </summary>
		void addeditdelete( ImageButton button );
		void save( ImageButton button );
		void open( ImageButton button );
		void expandcollapse( ImageButton button );
	}
}
