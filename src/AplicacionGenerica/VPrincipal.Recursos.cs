/*
 * Loads the main window's captions, button icons, menu tables, pin option tables and widget
 * properties from files under a Recursos folder that is split by model and version. The loaded
 * data goes into the form's arrays and image lists. Text resources are read through a RichTextBox
 * and cut on '%', '&' and ',' into sections, records and fields. InitMenusModelo drives the setup
 * in order: top-menu names and icons, then the left-menu tables sized from them, then tool images
 * that index those tables, then pin tables, then widget properties and their positions. Outside
 * the places that catch FileNotFoundException, a missing file or a malformed number raises an
 * exception out of the loader.
 */
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;

namespace AplicacionGenerica
{
    public partial class VPrincipal : Form
    {
        /// <summary>
        /// Sets fixed Spanish captions on labels, the save check box, two list-view group headers
        /// and a menu item. LVArchivo must already hold at least two groups, or the group indexer
        /// throws.
        /// </summary>
        private void Init4Lenguaje()
        {
            LTituloProyectos.Text = "Proyectos";
            LAyuda_1.Text = "Detalles";
            LAyuda_2.Text = "Ayuda";
            LSubMenuTitle_3.Text = "Canales";
            LMemoriaTitle.Text = "Memoria";
            this.CBoxGuardar.Text = "Guardar en proyecto";
            this.LVArchivo.Groups[0].Header = "Última semana";
            this.LVArchivo.Groups[1].Header = "Hace tiempo";
            this.agregarToolStripMenuItem.Text = "Agregar Widget";
        }

        /// <summary>
        /// Copies 27 Module1 fields, each from another Module1 field. No field written here is also
        /// read here, so the statements give the same result in any order.
        /// </summary>
        private void InitDefaultValues()
        {
            Module1.yy = Module1.su;
            Module1.zu = Module1.qm;
            Module1.sf = Module1.sz;
            Module1.tz = Module1.xs;
            Module1.qn = Module1.ud;
            Module1.tu = Module1.xl;
            Module1.wi = Module1.zx;
            Module1.tj = Module1.yh;
            Module1.sy = Module1.yn;
            Module1.sx = Module1.vs;
            Module1.qp = Module1.pp;
            Module1.qt = Module1.qy;
            Module1.ry = Module1.yx;
            Module1.zp = Module1.zj;
            Module1.xi = Module1.tk;
            Module1.ua = Module1.tb;
            Module1.xo = Module1.yp;
            Module1.wg = Module1.yj;
            Module1.uk = Module1.qo;
            Module1.uy = Module1.aaa;
            Module1.st = Module1.ps;
            Module1.za = Module1.sg;
            Module1.sb = Module1.vb;
            Module1.yf = Module1.zo;
            Module1.xh = Module1.zf;
            Module1.pu = Module1.um;
            Module1.xf = Module1.yg;
        }

        /// <summary>
        /// Builds the default project folder under the user's Documents folder and creates it;
        /// CreateDirectory does nothing when the folder already exists. The three H fields receive
        /// the same values as their counterparts.
        /// </summary>
        private void InitProyectTemporal()
        {
            DirectorioDefault = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            DirectorioDefault = DirectorioDefault + "\\EvsaTix Projects\\";
            // The folder path ends with a backslash, so appending NombreDefault below yields a
            // path inside that folder.
            DirectorioPrincipal = DirectorioDefault;
            Directory.CreateDirectory(DirectorioDefault);
            NombreDefault = "Configuracion";
            DirectorioDefaultCompleto = DirectorioDefault + NombreDefault;
            NombreDefaultH = NombreDefault;
            DirectorioDefaultH = DirectorioDefault;
            DirectorioDefaultCompletoH = DirectorioDefaultCompleto;
        }

        /// <summary>
        /// Joins model and version into a relative subpath; for example "R" and "1.00" give
        /// "R\1.00". Most resource paths in this class are "Recursos\" plus this subpath.
        /// </summary>
        private string GetStringDirectory_Modelo(string Modelo, string Version)
        {
            return Modelo + "\\" + Version;
        }

        public void InitMenusModelo()
        {
            // Map setup runs first because it builds Menu_Top[1], Menu_Op and the pin tables.
            InitEdicionDeMapas(ModeloProyecto, VersionProyecto);//este método tiene additional>>>InitOpCombos();
            InitEdicionWidget(ModeloProyecto, VersionProyecto);
            ResetPanelInf();
            InitTLFunciones();
        }

        /// <summary>
        /// Gives each operation button a two-image list, with index 0 as the normal picture and
        /// index 1 as the Gray file. Image.FromFile is not guarded here, so a missing file throws
        /// and leaves the remaining buttons without images. Indexes 0 and 1 line up with the two
        /// files only if each list was empty before the call; a second call appends two more
        /// images.
        /// </summary>
        public void InitPanelCalculos(string Modelo, string Version)
        {
            // ImageSize is set before any image is added, so each bitmap is shown at 28x23.
            this.ILSuma.ImageSize = new Size(28, 23);
            this.ILSuma.Images.Add(Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VPrincipal\\Calculos\\" + "Op_Plus.png"));
            this.ILSuma.Images.Add(Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VPrincipal\\Calculos\\" + "Op_PlusGray.png"));
            this.BSuma.ImageList = this.ILSuma;
            this.BSuma.ImageIndex = 0;
            this.ILResta.ImageSize = new Size(28, 23);
            this.ILResta.Images.Add(Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VPrincipal\\Calculos\\" + "Op_Less.png"));
            this.ILResta.Images.Add(Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VPrincipal\\Calculos\\" + "Op_LessGray.png"));
            this.BResta.ImageList = this.ILResta;
            this.BResta.ImageIndex = 0;
            this.ILPorcientoPlus.ImageSize = new Size(28, 23);
            this.ILPorcientoPlus.Images.Add(Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VPrincipal\\Calculos\\" + "Op_PlusPorCiento.png"));
            this.ILPorcientoPlus.Images.Add(Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VPrincipal\\Calculos\\" + "Op_PlusPorCientoGray.png"));
            // BProducto shows the PorcientoPlus pair and BProductoLess shows the PorcientoLess
            // pair.
            this.BProducto.ImageList = this.ILPorcientoPlus;
            this.BProducto.ImageIndex = 0;
            this.ILPorcientoLess.ImageSize = new Size(28, 23);
            this.ILPorcientoLess.Images.Add(Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VPrincipal\\Calculos\\" + "Op_LessPorciento.png"));
            this.ILPorcientoLess.Images.Add(Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VPrincipal\\Calculos\\" + "Op_LessPorcientoGray.png"));
            this.BProductoLess.ImageList = this.ILPorcientoLess;
            this.BProductoLess.ImageIndex = 0;
            this.ILIgual.ImageSize = new Size(28, 23);
            this.ILIgual.Images.Add(Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VPrincipal\\Calculos\\" + "Op_Equals.png"));
            this.ILIgual.Images.Add(Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VPrincipal\\Calculos\\" + "Op_EqualsGray.png"));
            this.BIgual.ImageList = this.ILIgual;
            this.BIgual.ImageIndex = 0;
            this.ILInterpolado.ImageSize = new Size(28, 23);
            this.ILInterpolado.Images.Add(Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VPrincipal\\Calculos\\" + "Op_Interpolado.png"));
            this.ILInterpolado.Images.Add(Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VPrincipal\\Calculos\\" + "Op_InterpoladoGray.png"));
            this.BInterpolado.ImageList = this.ILInterpolado;
            this.BInterpolado.ImageIndex = 0;
        }

        /// <summary>
        /// Follows the same two-image pattern as InitPanelCalculos for the project menu buttons;
        /// the second file of each pair carries a trailing V.
        /// </summary>
        public void InitPanelProyecto(string Modelo, string Version)
        {

            // The first three lists take their size from their button's current Width and Height,
            // so the button size must be final before this runs. Undo and Redo use 28x23 and
            // Guardar uses 55x55.
            this.ILClose2.ImageSize = new Size(this.BClose2.Width, this.BClose2.Height);
            this.ILClose2.Images.Add(Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VPrincipal\\MenuProyecto\\" + "BClose2.png"));
            this.ILClose2.Images.Add(Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VPrincipal\\MenuProyecto\\" + "BClose2V.png"));
            this.BClose2.ImageList = this.ILClose2;
            this.BClose2.ImageIndex = 0;
            this.ILHelp.ImageSize = new Size(this.BHelp.Width, this.BHelp.Height);
            this.ILHelp.Images.Add(Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VPrincipal\\MenuProyecto\\" + "BHelp.png"));
            this.ILHelp.Images.Add(Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VPrincipal\\MenuProyecto\\" + "BHelpV.png"));
            this.BHelp.ImageList = this.ILHelp;
            this.BHelp.ImageIndex = 0;
            this.ILFullScreen.ImageSize = new Size(this.BFullScreen.Width, this.BFullScreen.Height);
            this.ILFullScreen.Images.Add(Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VPrincipal\\MenuProyecto\\" + "BFullScreen.png"));
            this.ILFullScreen.Images.Add(Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VPrincipal\\MenuProyecto\\" + "BFullScreenV.png"));
            this.BFullScreen.ImageList = this.ILFullScreen;
            this.BFullScreen.ImageIndex = 0;
            this.ILUndo.ImageSize = new Size(28, 23);
            this.ILUndo.Images.Add(Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VPrincipal\\MenuProyecto\\" + "BUndo.png"));
            this.ILUndo.Images.Add(Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VPrincipal\\MenuProyecto\\" + "BUndoV.png"));
            this.BUndo.ImageList = this.ILUndo;
            this.BUndo.ImageIndex = 0;
            this.ILRedo.ImageSize = new Size(28, 23);
            this.ILRedo.Images.Add(Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VPrincipal\\MenuProyecto\\" + "BRedo.png"));
            this.ILRedo.Images.Add(Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VPrincipal\\MenuProyecto\\" + "BRedoV.png"));
            this.BRedo.ImageList = this.ILRedo;
            this.BRedo.ImageIndex = 0;
            this.ILGuardar.ImageSize = new Size(55, 55);
            this.ILGuardar.Images.Add(Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VPrincipal\\MenuProyecto\\" + "LGuardar.png"));
            this.ILGuardar.Images.Add(Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VPrincipal\\MenuProyecto\\" + "LGuardarV.png"));
            this.LGuardar.ImageList = this.ILGuardar;
            this.LGuardar.ImageIndex = 0;
        }

        /// <summary>
        /// Fills ILIconos with one 140x100 icon per name in the first section of Versiones.txt and
        /// attaches that list to LVArchivo as its large icons. Each icon gets its name as its key.
        /// </summary>
        public void InitLVArchivo(string Modelo, string Version)
        {
            RichTextBox richTextBox = new RichTextBox();
            string[] secciones = null;
            string[] nombres = null;
            richTextBox.LoadFile("Recursos\\VConexion\\" + "Versiones.txt");
            // Only section 0, the text before the first '%', is used.
            secciones = richTextBox.Text.Split(new char[]
            {
                '%'
            });
            nombres = secciones[0].Split(new char[]
            {
                ','
            });
            this.LVArchivo.LargeImageList = this.ILIconos;
            this.ILIconos.ColorDepth = ColorDepth.Depth32Bit;
            this.ILIconos.ImageSize = new Size(140, 100);
            // The loop skips the first comma field and loads every later one. For "x,A,B,C" it
            // loads A.png, B.png and C.png into slots 0, 1 and 2 with keys A, B and C.
            // SetKeyName(i) relies on image i being the i-th one added, which holds only if
            // ILIconos started empty.
            for (int i = 0; i < nombres.Length - 1; i++)
            {
                try
                {
                    this.ILIconos.Images.Add(Image.FromFile("Recursos\\VConexion\\" + nombres[i + 1] + ".png"));
                    this.ILIconos.Images.SetKeyName(i, nombres[i + 1]);
                }
                catch (FileNotFoundException)
                {
                    // A missing icon ends the loop, so names after it get no image. With A.png
                    // present and B.png missing, only A is loaded, even if C.png exists.
                    break;
                }
            }
        }

        /// <summary>
        /// Reads the left-menu file for IndexIProgram, for example
        /// "Recursos\R\1.00\VPrincipal\MenuLeft\1.txt", and counts its '%' sections. It must run
        /// before InitTextLeft_Index2, which writes into the rows these arrays hold. Menu_Op must
        /// already have a slot at IndexIProgram.
        /// </summary>
        public void InitTextLeft_Index1(int IndexIProgram, int IndexI, string Modelo, string Version)
        {
            RichTextBox richTextBox = new RichTextBox();
            string[] secciones = null;
            richTextBox.LoadFile(string.Concat(new string[]
            {
                "Recursos\\",
                this.GetStringDirectory_Modelo(Modelo, Version),
                "\\VPrincipal\\MenuLeft\\",
                Convert.ToString(IndexIProgram),
                ".txt"
            }));
            secciones = richTextBox.Text.Split(new char[]
            {
                '%'
            });
            // Only the outer arrays are sized here, one slot per '%' section. InitTextLeft_Index2
            // fills each row.
            Conversion_OF_IndexOfNivel2 = new byte[secciones.Length][];
            Menu_Op[IndexIProgram] = new string[secciones.Length][];
        }

        /// <summary>
        /// Rereads the whole left-menu file on each call and fills row IndexI from section IndexI.
        /// Each '&amp;' element is "label,code". The element "Mover,3" stores "Mover" in Menu_Op
        /// and 3 in Conversion_OF_IndexOfNivel2. An element without a comma throws
        /// IndexOutOfRangeException, and a code outside 0..255 makes Convert.ToByte throw
        /// OverflowException.
        /// </summary>
        public void InitTextLeft_Index2(int IndexIProgram, int IndexI, string Modelo, string Version)
        {
            RichTextBox richTextBox = new RichTextBox();
            string[] secciones = null;
            string[] elementos = null;
            string[] campos = null;
            richTextBox.LoadFile(string.Concat(new string[]
            {
                "Recursos\\",
                this.GetStringDirectory_Modelo(Modelo, Version),
                "\\VPrincipal\\MenuLeft\\",
                Convert.ToString(IndexIProgram),
                ".txt"
            }));
            secciones = richTextBox.Text.Split(new char[]
            {
                '%'
            });
            // IndexI must be less than the number of '%' sections, or the index throws.
            elementos = secciones[IndexI].Split(new char[]
            {
                '&'
            });
            Menu_Op[IndexIProgram][IndexI] = new string[elementos.Length];
            Conversion_OF_IndexOfNivel2[IndexI] = new byte[elementos.Length];
            for (int i = 0; i < Menu_Op[IndexIProgram][IndexI].Length; i++)
            {
                campos = elementos[i].Split(new char[]
                {
                    ','
                });
                Menu_Op[IndexIProgram][IndexI][i] = campos[0];
                Conversion_OF_IndexOfNivel2[IndexI][i] = Convert.ToByte(campos[1]);
                // A label of "0" becomes two spaces while its code is still kept. For example
                // "0,5" gives "  " and 5, the same placeholder rule InitImagesTop_Index uses.
                if (Menu_Op[IndexIProgram][IndexI][i] == "0")
                {
                    Menu_Op[IndexIProgram][IndexI][i] = "  ";
                }
            }
        }

        public void InitEdicionWidget(string Modelo, string Version)
        {
            // Widgets are loaded only when Module1.EstadoProyecto is not 2.
            if (Module1.EstadoProyecto != 2)
            {
                // InitPropertyWidgets must come first because it creates VProperty.OpPropiedad,
                // which InitWidgets then fills.
                this.InitPropertyWidgets(ModeloProyecto, VersionProyecto);
                this.InitWidgets(ModeloProyecto, VersionProyecto);
            }
        }

        /// <summary>
        /// Order matters here. InitImagesTop_Index(1) sets Menu_Top[1]. InitTextLeft sizes its loop
        /// from that row and builds Menu_Op[1]. InitImagesMenu walks both of those.
        /// </summary>
        public void InitEdicionDeMapas(string Modelo, string Version)
        {
            this.InitImagesTop_Index(1, Modelo, Version);
            this.InitTextLeft(1, 1, Modelo, Version);
            this.InitImagesMenu(Modelo, Version);
            this.InitOpCombos(Modelo, Version);
        }

        /// <summary>
        /// Linear search that returns the first matching index as a byte. For {"A","B","C"}, "C"
        /// gives 2. A value that is not found also gives 0, the same result as a match at index 0.
        /// Indexes above 255 wrap in the cast.
        /// </summary>
        private byte GetIndexReal_Pines(string ValorString, string[] VectorString)
        {
            for (int i = 0; i < VectorString.Length; i++)
            {
                if (ValorString == VectorString[i])
                {
                    return (byte)i;
                }
            }
            return 0;
        }

        /// <summary>
        /// Builds the pin option tables from four files in MenuPines. Independent entries plus
        /// generated inputs go into the OpFuncProg arrays. Entradas.txt fills the input arrays,
        /// Salidas.txt the output arrays and Funciones.txt the function name and description pairs.
        /// </summary>
        public void InitOpCombos(string Modelo, string Version)
        {
            RichTextBox richTextBox = new RichTextBox();
            string[] registros = null;
            string[] campos = null;

            richTextBox.LoadFile(string.Concat(new string[]
            {
                "Recursos\\",
                GetStringDirectory_Modelo(Modelo,Version),
                "\\VPrincipal\\MenuPines\\Entradas_Independientes.txt"
            }));//lectura de las entradas independientes
            registros = richTextBox.Text.Split(new char[]
            {
                '&'
            });
            // The last '&' record is not a pin; it holds the number of generated inputs. With five
            // records whose last is "3", four entries come from the file and three are generated,
            // so every OpFuncProg array gets 7 slots. The (byte) cast wraps counts above 255.
            NNum_Pin_In = (byte)Convert.ToInt32(registros[registros.Length - 1]);
            OpFuncProgMagnitud = new string[registros.Length - 1 + NNum_Pin_In];
            OpFuncProg_Decimales = new double[registros.Length - 1 + NNum_Pin_In];
            OpFuncProg_Maximo = new int[registros.Length - 1 + NNum_Pin_In];
            OpFuncProg_Minimo = new int[registros.Length - 1 + NNum_Pin_In];
            OpFuncProg_State = new byte[registros.Length - 1 + NNum_Pin_In];

            for (int i = 0; i < registros.Length - 1; i++)//este bucle sirve para leer los pines independientes (0vol, +5vol, variables y número)
            {
                // Each independent record is name, divisor, maximum and minimum.
                campos = registros[i].Split(new char[]
                {
                    ','
                });
                OpFuncProg_State[i] = 0;
                OpFuncProgMagnitud[i] = campos[0];
                // The stored value is the reciprocal of the divisor, so "100" gives 0.01. A
                // divisor of "0" gives infinity, because double division by zero does not throw.
                OpFuncProg_Decimales[i] = 1.0 / Convert.ToDouble(campos[1]);
                OpFuncProg_Maximo[i] = Convert.ToInt32(campos[2]);
                OpFuncProg_Minimo[i] = Convert.ToInt32(campos[3]);
            }
            // Generated entries are named "Entrada1", "Entrada2" and so on, start right after the
            // file entries, and are fixed to divisor 1, maximum 1 and minimum 0.
            for (int i = 0; i < NNum_Pin_In; i++)
            {
                OpFuncProg_State[i + registros.Length - 1] = 1;
                // The first generated entry gets state 0 and the others get 1.
                if (i == 0)
                {
                    OpFuncProg_State[i + registros.Length - 1] = 0;
                }
                OpFuncProgMagnitud[i + registros.Length - 1] = "Entrada" + Convert.ToString(i + 1);
                OpFuncProg_Decimales[i + registros.Length - 1] = 1;
                OpFuncProg_Maximo[i + registros.Length - 1] = 1;
                OpFuncProg_Minimo[i + registros.Length - 1] = 0;
            }

            richTextBox.LoadFile(string.Concat(new string[]
            {
                "Recursos\\",
                GetStringDirectory_Modelo(Modelo,Version),
                "\\VPrincipal\\MenuPines\\Entradas.txt"
            }));//lectura de los pines de las entradas 
            registros = richTextBox.Text.Split(new char[]
            {
                '&'
            });
            // Every input array has one slot per '&' record of Entradas.txt.
            OpPinesEntradaA = new string[registros.Length];
            OpPinesEntradaAA = new string[registros.Length];
            IndexOf_TLFuncionX_In = new int[registros.Length];
            IndexOf_TLFuncionX_In2 = new int[registros.Length];
            OpPinesEntrada_Enabled = new int[registros.Length];
            OpFuncProgEnt_Decimales = new double[registros.Length];
            OpFuncProgEnt_Maximo = new int[registros.Length];
            OpFuncProgEnt_Minimo = new int[registros.Length];
            OpFuncProgEnt_State = new byte[registros.Length];
            OpFuncProgEnt_IdReverse = new byte[registros.Length];
            int nPinesEntrada = 0;
            for(int i = 0; i < registros.Length; i++)
            {
                // Each input record needs at least nine fields: name, id, second index, listing
                // flag, divisor, maximum, minimum, enabled flag and a marker.
                campos = registros[i].Split(new char[]
                {
                    ','
                });
                OpPinesEntradaA[i] = campos[0];
                // Maps the id in field 1 back to the record's row. For example, row 4 with id "2"
                // sets IdReverse[2] to 4. Each id must be less than the record count, or the store
                // throws.
                OpFuncProgEnt_IdReverse[Convert.ToByte(campos[1])] = (byte)i;//pines IdReverse
                if (Convert.ToInt16(campos[3]) != 0)
                {
                    nPinesEntrada++;
                    Array.Resize(ref OpPinesEntrada, nPinesEntrada);
                    OpPinesEntrada[i] = campos[0];
                }
                // A marker other than "_" keeps the plain name and sets state 1. A "_" marker sets
                // state 0 and appends "_" to the name.
                if (campos[8] != "_")
                {
                    OpPinesEntradaAA[i] = OpPinesEntradaA[i];
                    OpFuncProgEnt_State[i] = 1;
                }
                else
                {
                    OpPinesEntradaAA[i] = OpPinesEntradaA[i] + campos[8];
                    OpFuncProgEnt_State[i] = 0;
                }
                OpFuncProgEnt_Decimales[i] = 1.0 / Convert.ToDouble(campos[4]);
                OpFuncProgEnt_Maximo[i] = Convert.ToInt32(campos[5]);
                OpFuncProgEnt_Minimo[i] = Convert.ToInt32(campos[6]);
                IndexOf_TLFuncionX_In[i] = Convert.ToByte(campos[1]);
                IndexOf_TLFuncionX_In2[i] = Convert.ToByte(campos[2]);
                OpPinesEntrada_Enabled[i] =  Convert.ToByte(campos[7]);
            }
            // After the loop, the label of row 0 is replaced with "Entrada", whatever that record
            // held.
            OpPinesEntradaAA[0] = "Entrada";

            richTextBox.LoadFile(string.Concat(new string[]
            {
                "Recursos\\",
                GetStringDirectory_Modelo(Modelo,Version),
                "\\VPrincipal\\MenuPines\\Salidas.txt"
            }));//lectura de los pines de salida
            registros = richTextBox.Text.Split(new char[]
            {
                '&'
            });
            OpPinesSalida = new string[registros.Length];
            IndexOf_TLFuncionX_Out = new int[registros.Length];
            OpPinesSalida_Enabled = new int[registros.Length];
            int nPinesSalida = 0;
            for (int i = 0; i < registros.Length; i++)
            {
                // Each output record is name, index, enabled flag and listing flag.
                campos = registros[i].Split(new char[]
                {
                    ','
                });
                OpPinesSalida[i] = campos[0];
                OpPinesSalida_Enabled[i] =  Convert.ToByte(campos[2]);
                IndexOf_TLFuncionX_Out[i] = Convert.ToByte(campos[1]);
                // Only records with a nonzero field 3 grow OpPinesSalidaA by one slot, through
                // Array.Resize.
                if (Convert.ToInt16(campos[3]) != 0)
                {
                    nPinesSalida++;
                    Array.Resize(ref OpPinesSalidaA, nPinesSalida);
                    OpPinesSalidaA[i] = campos[0];
                }
            }

            richTextBox.LoadFile(string.Concat(new string[]
            {
                "Recursos\\",
                GetStringDirectory_Modelo(Modelo,Version),
                "\\VPrincipal\\MenuPines\\Funciones.txt"
            }));//lectura de los pines de funciones de programación
            registros = richTextBox.Text.Split(new char[]
            {
                '&'
            });
            OpPinesFunc = new string[registros.Length];
            OpPinesFunc_D = new string[registros.Length];
            for (int i = 0; i < registros.Length; i++)
            {
                // Each function record is a name and a description, in that order.
                campos = registros[i].Split(new char[]
                {
                    ','
                });
                OpPinesFunc[i] = campos[0];
                // Trim strips surrounding whitespace, such as line breaks left between '&'
                // records, before the description is stored.
                campos[1] = campos[1].Trim();
                OpPinesFunc_D[i] = campos[1];
            }
            richTextBox.Dispose();
        }

        /// <summary>
        /// Builds the left-menu tables for one program row. Offset leaves the last entries of
        /// Menu_Top[IndexIProgram] without a section. With five top names and Offset 1, sections 0
        /// to 3 are loaded. The outer arrays are allocated only when IndexIProgram is 1.
        /// </summary>
        public void InitTextLeft(int IndexIProgram, byte Offset, string Modelo, string Version)
        {
            if (IndexIProgram == 1)
            {
                this.InitTextLeft_Index1(IndexIProgram, 0, Modelo, Version);
            }
            for (int i = 0; i < Menu_Top[IndexIProgram].Length - Offset; i++)
            {
                this.InitTextLeft_Index2(IndexIProgram, i, Modelo, Version);
            }
        }

        /// <summary>
        /// Reads row IndexI of Nombres.txt into Menu_Top[IndexI] and gives each name its own
        /// two-image list. The entry for IndexI must already exist in Menu_Top.
        /// </summary>
        public void InitImagesTop_Index(int IndexI, string Modelo, string Version)
        {
            RichTextBox richTextBox = new RichTextBox();
            string[] filas = null;
            string[] nombres = null;
            richTextBox.LoadFile(string.Concat(new string[]
            {
                "Recursos\\",
                GetStringDirectory_Modelo(Modelo,Version),
                "\\VPrincipal\\MenuTop\\Nombres.txt"
            }));
            filas = richTextBox.Text.Split(new char[]
            {
                '&'
            });
            Label label = new Label();
            string prefijo = null;
            int anchoCaja = 81;
            int altoCaja = 64;
            // The icon size is derived from an 81x64 box minus half the height of a default Label.
            // If the label is 23 high, mitadLabel is 11, anchoIcono is 70, escala is 864, and
            // altoIcono is 55, which keeps the 81:64 ratio.
            int mitadLabel = label.Height / 2;
            int anchoIcono = anchoCaja - mitadLabel;
            int escala = (anchoCaja - mitadLabel) * 1000 / anchoCaja;
            int altoIcono = escala * altoCaja / 1000;
            // Row IndexI is the IndexI-th '&' record, cut on ','.
            nombres = filas[IndexI].Split(new char[]
            {
                ','
            });
            Menu_Top[IndexI] = new string[nombres.Length];
            ILMenu_Top[IndexI] = new ImageList[nombres.Length];
            for (int i = 0; i < Menu_Top[IndexI].Length; i++)
            {
                Menu_Top[IndexI][i] = nombres[i];
                // The prefix names the icon files; for IndexI 1 and i 2 it is "1_2", so the files
                // are "1_2A.png" and "1_2V.png".
                prefijo = Convert.ToString(IndexI) + "_" + Convert.ToString(i);
                ILMenu_Top[IndexI][i] = new ImageList();
                ILMenu_Top[IndexI][i].ColorDepth = ColorDepth.Depth32Bit;
                Size imageSize = new Size(anchoIcono, altoIcono);
                ILMenu_Top[IndexI][i].ImageSize = imageSize;
                // Named entries load their A and V icons, and a missing file is ignored.
                if (Menu_Top[IndexI][i] != "0")
                {
                    try
                    {
                        ILMenu_Top[IndexI][i].Images.Add(Image.FromFile(string.Concat(new string[]
                        {
                            "Recursos\\",
                            GetStringDirectory_Modelo(Modelo,Version),
                            "\\VPrincipal\\MenuTop\\",
                            prefijo,
                            "A.png"
                        })));
                        ILMenu_Top[IndexI][i].Images.Add(Image.FromFile(string.Concat(new string[]
                        {
                            "Recursos\\",
                            GetStringDirectory_Modelo(Modelo,Version),
                            "\\VPrincipal\\MenuTop\\",
                            prefijo,
                            "V.png"
                        })));
                    }
                    catch (FileNotFoundException)
                    {
                        //没有啥东西啦 || nothing to do here...
                    }
                }
                else
                {
                    // A "0" name becomes two spaces and gets the Empty.png placeholder for both
                    // images.
                    Menu_Top[IndexI][i] = "  ";
                    try
                    {
                        ILMenu_Top[IndexI][i].Images.Add(Image.FromFile("Recursos\\PreV\\" + "Empty.png"));
                        ILMenu_Top[IndexI][i].Images.Add(Image.FromFile("Recursos\\PreV\\" + "Empty.png"));
                    }
                    catch (FileNotFoundException)
                    {
                        //没有啥东西啦 || nothing to do here...
                    }
                }
                // The keys follow the same prefix, such as "1_2A" and "1_2V".
                ILMenu_Top[IndexI][i].Images.SetKeyName(0, prefijo + "A");
                ILMenu_Top[IndexI][i].Images.SetKeyName(1, prefijo + "V");
            }
        }

        /// <summary>
        /// Replaces Menu_Top with three rows and loads rows 0 to 2 of Nombres.txt with the fixed
        /// model "R" and version "1.00".
        /// </summary>
        public void InitImagesTop()
        {
            Menu_Top = new string[3][];
            for (int i = 0; i < Menu_Top.Length; i++)
            {
                this.InitImagesTop_Index(i, "R", "1.00");
            }
        }

        /// <summary>
        /// Loads the tool bitmaps for program 1, named "1_i_j.bmp"; for example, row 0 entry 3 is
        /// "1_0_3.bmp". The row loop stops one short of Menu_Top[1].Length, like InitTextLeft with
        /// Offset 1, so every row i has a Menu_Op[1][i].
        /// </summary>
        public void InitImagesMenu(string Modelo, string Version)
        {
            string nombreImagen = null;
            for (int i = 0; i < Menu_Top[1].Length -1; i++)
            {
                // Each row has 60 slots, so a row with more than 60 Menu_Op entries throws
                // IndexOutOfRangeException.
                IMenu_Op[i] = new Image[60];
                for (int j = 0; j < Menu_Op[1][i].Length; j++)
                {
                    nombreImagen = Convert.ToString(1) + "_" + Convert.ToString(i) + "_" + Convert.ToString(j);
                    IMenu_Op[i][j] = Image.FromFile("Recursos\\R\\1.00\\VPrincipal\\MenuTools\\" + nombreImagen + ".bmp");
                }
            }
        }

        public void InitMessagesAlerta(string Version)
        {
        }

        /// <summary>
        /// Creates one PROPIEDAD per '&amp;' record of Property.txt. Each record needs 17 comma
        /// fields, with field 1 naming the image under VWidgets.
        /// </summary>
        public void InitPropertyWidgets(string Modelo, string Version)
        {
            string[] registros = null;
            string[] campos = null;
            RichTextBox richTextBox = new RichTextBox();
            richTextBox.LoadFile(string.Concat(new string[]
            {
                "Recursos\\",
                GetStringDirectory_Modelo(Modelo,Version),
                "\\VWidgets\\Property.txt"
            }));

            registros = richTextBox.Text.Split(new char[]
            {
                '&'
            });
            VProperty.OpPropiedad = new PROPIEDAD[registros.Length];
            OpPropiedad_Reverse = new byte[registros.Length];
            for (int i = 0; i < registros.Length; i++)
            {
                campos = registros[i].Split(new char[]
                {
                    ','
                });
                // Maps the id in field 0 to its record index. Ids must be below the record count,
                // and a later duplicate id overwrites the earlier mapping.
                OpPropiedad_Reverse[Convert.ToInt16(campos[0])] = (byte)i;
                // Field 4 is stored as its reciprocal, like the pin divisors. Field 0 is read as
                // Int16 and cast to ushort, so a negative id wraps.
                VProperty.OpPropiedad[i] = new PROPIEDAD((ushort)Convert.ToInt16(campos[0]), Image.FromFile("Recursos\\R\\1.00\\VWidgets\\" + campos[1]), campos[2], campos[3], 1.0 / Convert.ToDouble(campos[4]), Convert.ToDouble(campos[5]), (byte)Convert.ToInt16(campos[6]), Convert.ToDouble(campos[7]), Convert.ToDouble(campos[8]), Convert.ToDouble(campos[9]), (byte)Convert.ToUInt16(campos[10]), (byte)Convert.ToInt16(campos[11]), Convert.ToInt16(campos[12]), Convert.ToInt16(campos[13]), Convert.ToInt16(campos[14]), Convert.ToInt16(campos[15]), (byte)Convert.ToInt16(campos[16]));
            }
        }

        /// <summary>
        /// Applies Position.txt to the properties created by InitPropertyWidgets, matching record i
        /// to property i in file order. Func_Init_Widgets_X runs only after all positions are set.
        /// </summary>
        public void InitWidgets(string Modelo, string Version)
        {
            string[] registros = null;
            string[] campos = null;
            RichTextBox richTextBox = new RichTextBox();
            richTextBox.LoadFile(string.Concat(new string[]
            {
                "Recursos\\",
                GetStringDirectory_Modelo(Modelo,Version),
                "\\VWidgets\\Position.txt"
            }));
            registros = richTextBox.Text.Split(new char[]
            {
                '&'
            });
            // The loop count comes from OpPropiedad, not from the file, so Position.txt needs at
            // least as many records as Property.txt.
            for (int i = 0; i < VProperty.OpPropiedad.Length; i++)
            {
                campos = registros[i].Split(new char[]
                {
                    ','
                });
                // Each position record is divisions, maximum, minimum, red point, widget index,
                // state, X, Y, width and height, in that order.
                VProperty.OpPropiedad[i].Divisiones = Convert.ToInt32(campos[0]);
                VProperty.OpPropiedad[i].Maximo = Convert.ToInt32(campos[1]);
                VProperty.OpPropiedad[i].Minimo = Convert.ToInt32(campos[2]);
                VProperty.OpPropiedad[i].PuntoRojo = Convert.ToInt32(campos[3]);
                VProperty.OpPropiedad[i].WidgetIndex = (byte)Convert.ToInt32(campos[4]);
                VProperty.OpPropiedad[i].State = (byte)Convert.ToInt32(campos[5]);
                VProperty.OpPropiedad[i].PosX = Convert.ToInt32(campos[6]);
                VProperty.OpPropiedad[i].PosY = Convert.ToInt32(campos[7]);
                VProperty.OpPropiedad[i].SizeX = Convert.ToInt32(campos[8]);
                VProperty.OpPropiedad[i].SizeY = Convert.ToInt32(campos[9]);
            }
            Func_Init_Widgets_X();
        }

        /// <summary>
        /// Counts leading zero bits from bit 15 downward. 0x0100 has bit 8 as its highest set bit
        /// and gives 7, 0x8000 gives 0, and 0 gives 16. Here &lt;&lt; binds tighter than &amp;, so
        /// each step tests Variable &amp; (1 &lt;&lt; bit).
        /// </summary>
        private byte GetInverseCorrimiento16(ushort Variable)
        {
            int bit = 15;
            byte result = 0;
            ushort encontrado = 0;
            while (bit > -1)
            {
                // The OR into encontrado means the loop stops at the first set bit met from the
                // top, so bits below it never affect the count.
                encontrado |= (ushort)((Variable & 1 << bit) >> bit);
                if (encontrado != 0)
                {
                    break;
                }
                result += 1;
                bit--;
            }
            return result;
        }

        /// <summary>
        /// Mirrors the 16 bits, so bit 15 becomes bit 0 and bit 0 becomes bit 15. For example,
        /// 0x0001 gives 0x8000 and 0x0003 gives 0xC000.
        /// </summary>
        private ushort GetInverseBit16(ushort Variable)
        {
            int origen = 15;
            int destino = 0;
            ushort invertido = 0;
            while (origen > -1)
            {
                // origen walks from 15 down while destino walks up from 0, so each source bit lands
                // in the mirrored position.
                invertido |= (ushort)(((Variable & 1 << origen) >> origen) << destino);
                origen--;
                destino++;
            }
            return invertido;
        }
    }
}
