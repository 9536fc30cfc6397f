namespace com.mivenia.telvoBex.settingpanel.options
{
    partial class DlgOptionClassicTransfer
    {
        /// <summary>
        /// Last part of InitializeComponent: the rest of the FTP group, the cloud and social media
        /// tabs, and the form itself; then the layout suspended in part 1 is resumed.
        /// </summary>
        private void InitializeComponentPart4()
        {
            this._txtPort.Separator = ' ';
            this._txtPort.ShortcutsEnabled = false;
            this._txtPort.Size = new System.Drawing.Size(77, 13);
            this._txtPort.TabIndex = 25;
            // 
            // _chkBinaerModus
            // 
            this._chkBinaerModus.AutoSize = true;
            this._chkBinaerModus.Location = new System.Drawing.Point(117, 130);
            this._chkBinaerModus.Name = "_chkBinaerModus";
            this._chkBinaerModus.TabIndex = 34;
            this._chkBinaerModus.Text = "Binärmodus";
            this._chkBinaerModus.UseVisualStyleBackColor = true;
            // 
            // _tabPageCloud
            // 
            this._tabPageCloud.BackColor = System.Drawing.SystemColors.Control;
            this._tabPageCloud.Controls.Add(this.groupBox19);
            this._tabPageCloud.Location = new System.Drawing.Point(4, 22);
            this._tabPageCloud.Name = "_tabPageCloud";
            this._tabPageCloud.Size = new System.Drawing.Size(522, 444);
            this._tabPageCloud.TabIndex = 5;
            this._tabPageCloud.Text = "Cloud";
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.label55);
            this.groupBox19.Controls.Add(this._txtGoogleClientId);
            this.groupBox19.Controls.Add(this.label54);
            this.groupBox19.Controls.Add(this._txtGoogleClientSecret);
            this.groupBox19.Controls.Add(this.label53);
            this.groupBox19.Controls.Add(this._txtDropBoxAppId);
            this.groupBox19.Controls.Add(this.label52);
            this.groupBox19.Controls.Add(this._txtDropBoxAppSecret);
            this.groupBox19.Location = new System.Drawing.Point(15, 15);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(490, 119);
            this.groupBox19.TabIndex = 42;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Cloud Optionen";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(15, 25);
            this.label55.Name = "label55";
            this.label55.TabIndex = 0;
            this.label55.Text = "Google Client ID";
            // 
            // _txtGoogleClientId
            // 
            this._txtGoogleClientId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtGoogleClientId.ElementName = null;
            this._txtGoogleClientId.Label = this.label55;
            this._txtGoogleClientId.Location = new System.Drawing.Point(170, 25);
            this._txtGoogleClientId.Name = "_txtGoogleClientId";
            this._txtGoogleClientId.Separator = ' ';
            this._txtGoogleClientId.ShortcutsEnabled = false;
            this._txtGoogleClientId.Size = new System.Drawing.Size(300, 13);
            this._txtGoogleClientId.TabIndex = 1;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(15, 46);
            this.label54.Name = "label54";
            this.label54.TabIndex = 2;
            this.label54.Text = "Google Client Secret";
            // 
            // _txtGoogleClientSecret
            // 
            this._txtGoogleClientSecret.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtGoogleClientSecret.ElementName = null;
            this._txtGoogleClientSecret.Label = this.label54;
            this._txtGoogleClientSecret.Location = new System.Drawing.Point(170, 46);
            this._txtGoogleClientSecret.Name = "_txtGoogleClientSecret";
            this._txtGoogleClientSecret.Separator = ' ';
            this._txtGoogleClientSecret.ShortcutsEnabled = false;
            this._txtGoogleClientSecret.Size = new System.Drawing.Size(300, 13);
            this._txtGoogleClientSecret.TabIndex = 3;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(15, 67);
            this.label53.Name = "label53";
            this.label53.TabIndex = 4;
            this.label53.Text = "DropBox App ID";
            // 
            // _txtDropBoxAppId
            // 
            this._txtDropBoxAppId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtDropBoxAppId.ElementName = null;
            this._txtDropBoxAppId.Label = this.label53;
            this._txtDropBoxAppId.Location = new System.Drawing.Point(170, 67);
            this._txtDropBoxAppId.Name = "_txtDropBoxAppId";
            this._txtDropBoxAppId.Separator = ' ';
            this._txtDropBoxAppId.ShortcutsEnabled = false;
            this._txtDropBoxAppId.Size = new System.Drawing.Size(300, 13);
            this._txtDropBoxAppId.TabIndex = 5;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(15, 88);
            this.label52.Name = "label52";
            this.label52.TabIndex = 6;
            this.label52.Text = "DropBox App Secret";
            // 
            // _txtDropBoxAppSecret
            // 
            this._txtDropBoxAppSecret.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtDropBoxAppSecret.ElementName = null;
            this._txtDropBoxAppSecret.Label = this.label52;
            this._txtDropBoxAppSecret.Location = new System.Drawing.Point(170, 88);
            this._txtDropBoxAppSecret.Name = "_txtDropBoxAppSecret";
            this._txtDropBoxAppSecret.Separator = ' ';
            this._txtDropBoxAppSecret.ShortcutsEnabled = false;
            this._txtDropBoxAppSecret.Size = new System.Drawing.Size(300, 13);
            this._txtDropBoxAppSecret.TabIndex = 7;
            // 
            // _tabPageSocialMedia
            // 
            this._tabPageSocialMedia.BackColor = System.Drawing.SystemColors.Control;
            this._tabPageSocialMedia.Controls.Add(this.groupBox20);
            this._tabPageSocialMedia.Location = new System.Drawing.Point(4, 22);
            this._tabPageSocialMedia.Name = "_tabPageSocialMedia";
            this._tabPageSocialMedia.Size = new System.Drawing.Size(522, 444);
            this._tabPageSocialMedia.TabIndex = 6;
            this._tabPageSocialMedia.Text = "Social Media";
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.label57);
            this.groupBox20.Controls.Add(this._txtFacebookClientId);
            this.groupBox20.Controls.Add(this.label56);
            this.groupBox20.Controls.Add(this._txtFacebookClientSecret);
            this.groupBox20.Controls.Add(this.label59);
            this.groupBox20.Controls.Add(this._txtTwitterConsumerKey);
            this.groupBox20.Controls.Add(this.label58);
            this.groupBox20.Controls.Add(this._txtTwitterConsumerSecret);
            this.groupBox20.Controls.Add(this.label61);
            this.groupBox20.Controls.Add(this._txtTwitterAccessToken);
            this.groupBox20.Controls.Add(this.label60);
            this.groupBox20.Controls.Add(this._txtTwitterAccessTokenSecret);
            this.groupBox20.Controls.Add(this.label63);
            this.groupBox20.Controls.Add(this._txtFlickrSchluessel);
            this.groupBox20.Controls.Add(this.label62);
            this.groupBox20.Controls.Add(this._txtFlickrGeheimerSchluessel);
            this.groupBox20.Controls.Add(this.label65);
            this.groupBox20.Controls.Add(this._txtTumblrSchluessel);
            this.groupBox20.Controls.Add(this.label64);
            this.groupBox20.Controls.Add(this._txtTumblrGeheimerSchluessel);
            this.groupBox20.Controls.Add(this.label66);
            this.groupBox20.Controls.Add(this._txtTumblrBlogname);
            this.groupBox20.Controls.Add(this._chkTwitterOrteMitHashTag);
            this.groupBox20.Controls.Add(this._chkTwitterSchlagworteMitHashTag);
            this.groupBox20.Controls.Add(this._chkTwitterKategorienMitHashTag);
            this.groupBox20.Controls.Add(this._chkBildautorAnzeigen);
            this.groupBox20.Controls.Add(this._chkBildBeschreibungAnzeigen);
            this.groupBox20.Controls.Add(this._chkAbgebildetePersonenAnzeigen);
            this.groupBox20.Controls.Add(this._chkOrtsangabenAnzeigen);
            this.groupBox20.Controls.Add(this._chkSchlagworteAnzeigen);
            this.groupBox20.Controls.Add(this._chkKategorienAnzeigen);
            this.groupBox20.Controls.Add(this._chkCopyrightNotizAnzeigen);
            this.groupBox20.Controls.Add(this._txtCopyrightNotiz);
            this.groupBox20.Controls.Add(this._chkFussZeileAnzeigen);
            this.groupBox20.Controls.Add(this._txtFusszeile);
            this.groupBox20.Location = new System.Drawing.Point(15, 15);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(490, 413);
            this.groupBox20.TabIndex = 42;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "Social Media Optionen";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(15, 25);
            this.label57.Name = "label57";
            this.label57.TabIndex = 0;
            this.label57.Text = "Facebook Client ID";
            // 
            // _txtFacebookClientId
            // 
            this._txtFacebookClientId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtFacebookClientId.ElementName = null;
            this._txtFacebookClientId.Label = this.label57;
            this._txtFacebookClientId.Location = new System.Drawing.Point(170, 25);
            this._txtFacebookClientId.Name = "_txtFacebookClientId";
            this._txtFacebookClientId.Separator = ' ';
            this._txtFacebookClientId.ShortcutsEnabled = false;
            this._txtFacebookClientId.Size = new System.Drawing.Size(300, 13);
            this._txtFacebookClientId.TabIndex = 1;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(15, 46);
            this.label56.Name = "label56";
            this.label56.TabIndex = 2;
            this.label56.Text = "Facebook Client Secret";
            // 
            // _txtFacebookClientSecret
            // 
            this._txtFacebookClientSecret.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtFacebookClientSecret.ElementName = null;
            this._txtFacebookClientSecret.Label = this.label56;
            this._txtFacebookClientSecret.Location = new System.Drawing.Point(170, 46);
            this._txtFacebookClientSecret.Name = "_txtFacebookClientSecret";
            this._txtFacebookClientSecret.Separator = ' ';
            this._txtFacebookClientSecret.ShortcutsEnabled = false;
            this._txtFacebookClientSecret.Size = new System.Drawing.Size(300, 13);
            this._txtFacebookClientSecret.TabIndex = 3;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(15, 67);
            this.label59.Name = "label59";
            this.label59.TabIndex = 4;
            this.label59.Text = "Twitter Consumer Key";
            // 
            // _txtTwitterConsumerKey
            // 
            this._txtTwitterConsumerKey.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtTwitterConsumerKey.ElementName = null;
            this._txtTwitterConsumerKey.Label = this.label59;
            this._txtTwitterConsumerKey.Location = new System.Drawing.Point(170, 67);
            this._txtTwitterConsumerKey.Name = "_txtTwitterConsumerKey";
            this._txtTwitterConsumerKey.Separator = ' ';
            this._txtTwitterConsumerKey.ShortcutsEnabled = false;
            this._txtTwitterConsumerKey.Size = new System.Drawing.Size(300, 13);
            this._txtTwitterConsumerKey.TabIndex = 5;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(15, 88);
            this.label58.Name = "label58";
            this.label58.TabIndex = 6;
            this.label58.Text = "Twitter Consumer Secret";
            // 
            // _txtTwitterConsumerSecret
            // 
            this._txtTwitterConsumerSecret.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtTwitterConsumerSecret.ElementName = null;
            this._txtTwitterConsumerSecret.Label = this.label58;
            this._txtTwitterConsumerSecret.Location = new System.Drawing.Point(170, 88);
            this._txtTwitterConsumerSecret.Name = "_txtTwitterConsumerSecret";
            this._txtTwitterConsumerSecret.Separator = ' ';
            this._txtTwitterConsumerSecret.ShortcutsEnabled = false;
            this._txtTwitterConsumerSecret.Size = new System.Drawing.Size(300, 13);
            this._txtTwitterConsumerSecret.TabIndex = 7;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(15, 109);
            this.label61.Name = "label61";
            this.label61.TabIndex = 8;
            this.label61.Text = "Twitter Access Token";
            // 
            // _txtTwitterAccessToken
            // 
            this._txtTwitterAccessToken.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtTwitterAccessToken.ElementName = null;
            this._txtTwitterAccessToken.Label = this.label61;
            this._txtTwitterAccessToken.Location = new System.Drawing.Point(170, 109);
            this._txtTwitterAccessToken.Name = "_txtTwitterAccessToken";
            this._txtTwitterAccessToken.Separator = ' ';
            this._txtTwitterAccessToken.ShortcutsEnabled = false;
            this._txtTwitterAccessToken.Size = new System.Drawing.Size(300, 13);
            this._txtTwitterAccessToken.TabIndex = 9;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(15, 130);
            this.label60.Name = "label60";
            this.label60.TabIndex = 10;
            this.label60.Text = "Twitter Access Token Secret";
            // 
            // _txtTwitterAccessTokenSecret
            // 
            this._txtTwitterAccessTokenSecret.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtTwitterAccessTokenSecret.ElementName = null;
            this._txtTwitterAccessTokenSecret.Label = this.label60;
            this._txtTwitterAccessTokenSecret.Location = new System.Drawing.Point(170, 130);
            this._txtTwitterAccessTokenSecret.Name = "_txtTwitterAccessTokenSecret";
            this._txtTwitterAccessTokenSecret.Separator = ' ';
            this._txtTwitterAccessTokenSecret.ShortcutsEnabled = false;
            this._txtTwitterAccessTokenSecret.Size = new System.Drawing.Size(300, 13);
            this._txtTwitterAccessTokenSecret.TabIndex = 11;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(15, 151);
            this.label63.Name = "label63";
            this.label63.TabIndex = 12;
            this.label63.Text = "Flickr Schlüssel";
            // 
            // _txtFlickrSchluessel
            // 
            this._txtFlickrSchluessel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtFlickrSchluessel.ElementName = null;
            this._txtFlickrSchluessel.Label = this.label63;
            this._txtFlickrSchluessel.Location = new System.Drawing.Point(170, 151);
            this._txtFlickrSchluessel.Name = "_txtFlickrSchluessel";
            this._txtFlickrSchluessel.Separator = ' ';
            this._txtFlickrSchluessel.ShortcutsEnabled = false;
            this._txtFlickrSchluessel.Size = new System.Drawing.Size(300, 13);
            this._txtFlickrSchluessel.TabIndex = 13;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(15, 172);
            this.label62.Name = "label62";
            this.label62.TabIndex = 14;
            this.label62.Text = "Flickr geheimer Schlüssel";
            // 
            // _txtFlickrGeheimerSchluessel
            // 
            this._txtFlickrGeheimerSchluessel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtFlickrGeheimerSchluessel.ElementName = null;
            this._txtFlickrGeheimerSchluessel.Label = this.label62;
            this._txtFlickrGeheimerSchluessel.Location = new System.Drawing.Point(170, 172);
            this._txtFlickrGeheimerSchluessel.Name = "_txtFlickrGeheimerSchluessel";
            this._txtFlickrGeheimerSchluessel.Separator = ' ';
            this._txtFlickrGeheimerSchluessel.ShortcutsEnabled = false;
            this._txtFlickrGeheimerSchluessel.Size = new System.Drawing.Size(300, 13);
            this._txtFlickrGeheimerSchluessel.TabIndex = 15;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(15, 193);
            this.label65.Name = "label65";
            this.label65.TabIndex = 16;
            this.label65.Text = "Tumblr Schlüssel";
            // 
            // _txtTumblrSchluessel
            // 
            this._txtTumblrSchluessel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtTumblrSchluessel.ElementName = null;
            this._txtTumblrSchluessel.Label = this.label65;
            this._txtTumblrSchluessel.Location = new System.Drawing.Point(170, 193);
            this._txtTumblrSchluessel.Name = "_txtTumblrSchluessel";
            this._txtTumblrSchluessel.Separator = ' ';
            this._txtTumblrSchluessel.ShortcutsEnabled = false;
            this._txtTumblrSchluessel.Size = new System.Drawing.Size(300, 13);
            this._txtTumblrSchluessel.TabIndex = 17;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(15, 214);
            this.label64.Name = "label64";
            this.label64.TabIndex = 18;
            this.label64.Text = "Tumblr geheimer Schlüssel";
            // 
            // _txtTumblrGeheimerSchluessel
            // 
            this._txtTumblrGeheimerSchluessel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtTumblrGeheimerSchluessel.ElementName = null;
            this._txtTumblrGeheimerSchluessel.Label = this.label64;
            this._txtTumblrGeheimerSchluessel.Location = new System.Drawing.Point(170, 214);
            this._txtTumblrGeheimerSchluessel.Name = "_txtTumblrGeheimerSchluessel";
            this._txtTumblrGeheimerSchluessel.Separator = ' ';
            this._txtTumblrGeheimerSchluessel.ShortcutsEnabled = false;
            this._txtTumblrGeheimerSchluessel.Size = new System.Drawing.Size(300, 13);
            this._txtTumblrGeheimerSchluessel.TabIndex = 19;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(15, 235);
            this.label66.Name = "label66";
            this.label66.TabIndex = 20;
            this.label66.Text = "Tumblr Blogname";
            // 
            // _txtTumblrBlogname
            // 
            this._txtTumblrBlogname.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtTumblrBlogname.ElementName = null;
            this._txtTumblrBlogname.Label = this.label66;
            this._txtTumblrBlogname.Location = new System.Drawing.Point(170, 235);
            this._txtTumblrBlogname.Name = "_txtTumblrBlogname";
            this._txtTumblrBlogname.Separator = ' ';
            this._txtTumblrBlogname.ShortcutsEnabled = false;
            this._txtTumblrBlogname.Size = new System.Drawing.Size(300, 13);
            this._txtTumblrBlogname.TabIndex = 21;
            // 
            // _chkTwitterOrteMitHashTag
            // 
            this._chkTwitterOrteMitHashTag.AutoSize = true;
            this._chkTwitterOrteMitHashTag.Location = new System.Drawing.Point(15, 256);
            this._chkTwitterOrteMitHashTag.Name = "_chkTwitterOrteMitHashTag";
            this._chkTwitterOrteMitHashTag.TabIndex = 22;
            this._chkTwitterOrteMitHashTag.Text = "Orte als #Hashtag";
            this._chkTwitterOrteMitHashTag.UseVisualStyleBackColor = true;
            // 
            // _chkTwitterSchlagworteMitHashTag
            // 
            this._chkTwitterSchlagworteMitHashTag.AutoSize = true;
            this._chkTwitterSchlagworteMitHashTag.Location = new System.Drawing.Point(240, 256);
            this._chkTwitterSchlagworteMitHashTag.Name = "_chkTwitterSchlagworteMitHashTag";
            this._chkTwitterSchlagworteMitHashTag.TabIndex = 23;
            this._chkTwitterSchlagworteMitHashTag.Text = "Schlagworte als #Hashtag";
            this._chkTwitterSchlagworteMitHashTag.UseVisualStyleBackColor = true;
            // 
            // _chkTwitterKategorienMitHashTag
            // 
            this._chkTwitterKategorienMitHashTag.AutoSize = true;
            this._chkTwitterKategorienMitHashTag.Location = new System.Drawing.Point(15, 277);
            this._chkTwitterKategorienMitHashTag.Name = "_chkTwitterKategorienMitHashTag";
            this._chkTwitterKategorienMitHashTag.TabIndex = 24;
            this._chkTwitterKategorienMitHashTag.Text = "Kategorien als #Hashtag";
            this._chkTwitterKategorienMitHashTag.UseVisualStyleBackColor = true;
            // 
            // _chkBildautorAnzeigen
            // 
            this._chkBildautorAnzeigen.AutoSize = true;
            this._chkBildautorAnzeigen.Location = new System.Drawing.Point(240, 277);
            this._chkBildautorAnzeigen.Name = "_chkBildautorAnzeigen";
            this._chkBildautorAnzeigen.TabIndex = 25;
            this._chkBildautorAnzeigen.Text = "Bildautor anzeigen";
            this._chkBildautorAnzeigen.UseVisualStyleBackColor = true;
            // 
            // _chkBildBeschreibungAnzeigen
            // 
            this._chkBildBeschreibungAnzeigen.AutoSize = true;
            this._chkBildBeschreibungAnzeigen.Location = new System.Drawing.Point(15, 298);
            this._chkBildBeschreibungAnzeigen.Name = "_chkBildBeschreibungAnzeigen";
            this._chkBildBeschreibungAnzeigen.TabIndex = 26;
            this._chkBildBeschreibungAnzeigen.Text = "Bildbeschreibung anzeigen";
            this._chkBildBeschreibungAnzeigen.UseVisualStyleBackColor = true;
            // 
            // _chkAbgebildetePersonenAnzeigen
            // 
            this._chkAbgebildetePersonenAnzeigen.AutoSize = true;
            this._chkAbgebildetePersonenAnzeigen.Location = new System.Drawing.Point(240, 298);
            this._chkAbgebildetePersonenAnzeigen.Name = "_chkAbgebildetePersonenAnzeigen";
            this._chkAbgebildetePersonenAnzeigen.TabIndex = 27;
            this._chkAbgebildetePersonenAnzeigen.Text = "abgebildete Personen anzeigen";
            this._chkAbgebildetePersonenAnzeigen.UseVisualStyleBackColor = true;
            // 
            // _chkOrtsangabenAnzeigen
            // 
            this._chkOrtsangabenAnzeigen.AutoSize = true;
            this._chkOrtsangabenAnzeigen.Location = new System.Drawing.Point(15, 319);
            this._chkOrtsangabenAnzeigen.Name = "_chkOrtsangabenAnzeigen";
            this._chkOrtsangabenAnzeigen.TabIndex = 28;
            this._chkOrtsangabenAnzeigen.Text = "Ortsangaben anzeigen";
            this._chkOrtsangabenAnzeigen.UseVisualStyleBackColor = true;
            // 
            // _chkSchlagworteAnzeigen
            // 
            this._chkSchlagworteAnzeigen.AutoSize = true;
            this._chkSchlagworteAnzeigen.Location = new System.Drawing.Point(240, 319);
            this._chkSchlagworteAnzeigen.Name = "_chkSchlagworteAnzeigen";
            this._chkSchlagworteAnzeigen.TabIndex = 29;
            this._chkSchlagworteAnzeigen.Text = "Schlagworte anzeigen";
            this._chkSchlagworteAnzeigen.UseVisualStyleBackColor = true;
            // 
            // _chkKategorienAnzeigen
            // 
            this._chkKategorienAnzeigen.AutoSize = true;
            this._chkKategorienAnzeigen.Location = new System.Drawing.Point(15, 340);
            this._chkKategorienAnzeigen.Name = "_chkKategorienAnzeigen";
            this._chkKategorienAnzeigen.TabIndex = 30;
            this._chkKategorienAnzeigen.Text = "Kategorien anzeigen";
            this._chkKategorienAnzeigen.UseVisualStyleBackColor = true;
            // 
            // _chkCopyrightNotizAnzeigen
            // 
            this._chkCopyrightNotizAnzeigen.AutoSize = true;
            this._chkCopyrightNotizAnzeigen.Location = new System.Drawing.Point(15, 361);
            this._chkCopyrightNotizAnzeigen.Name = "_chkCopyrightNotizAnzeigen";
            this._chkCopyrightNotizAnzeigen.TabIndex = 31;
            this._chkCopyrightNotizAnzeigen.Text = "Copyright-Notiz";
            this._chkCopyrightNotizAnzeigen.UseVisualStyleBackColor = true;
            // 
            // _txtCopyrightNotiz
            // 
            this._txtCopyrightNotiz.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtCopyrightNotiz.ElementName = null;
            this._txtCopyrightNotiz.Location = new System.Drawing.Point(170, 363);
            this._txtCopyrightNotiz.Name = "_txtCopyrightNotiz";
            this._txtCopyrightNotiz.Separator = ' ';
            this._txtCopyrightNotiz.ShortcutsEnabled = false;
            this._txtCopyrightNotiz.Size = new System.Drawing.Size(300, 13);
            this._txtCopyrightNotiz.TabIndex = 32;
            // 
            // _chkFussZeileAnzeigen
            // 
            this._chkFussZeileAnzeigen.AutoSize = true;
            this._chkFussZeileAnzeigen.Location = new System.Drawing.Point(15, 382);
            this._chkFussZeileAnzeigen.Name = "_chkFussZeileAnzeigen";
            this._chkFussZeileAnzeigen.TabIndex = 33;
            this._chkFussZeileAnzeigen.Text = "Fußzeile";
            this._chkFussZeileAnzeigen.UseVisualStyleBackColor = true;
            // 
            // _txtFusszeile
            // 
            this._txtFusszeile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtFusszeile.ElementName = null;
            this._txtFusszeile.Location = new System.Drawing.Point(170, 384);
            this._txtFusszeile.Name = "_txtFusszeile";
            this._txtFusszeile.Separator = ' ';
            this._txtFusszeile.ShortcutsEnabled = false;
            this._txtFusszeile.Size = new System.Drawing.Size(300, 13);
            this._txtFusszeile.TabIndex = 34;
            // 
            // DlgOptionClassicTransfer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(551, 573);
            this.Controls.Add(this._groupAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgOptionClassicTransfer";
            this.Text = "dlgOption1";
            this._groupAll.ResumeLayout(false);
            this._groupLinkLizenz.ResumeLayout(false);
            this._groupLinkLizenz.PerformLayout();
            this._tabControl.ResumeLayout(false);
            this._tabPageAllgemein.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this._tabDateiGroesse.ResumeLayout(false);
            this._tabPageKlein.ResumeLayout(false);
            this.groupBox22.ResumeLayout(false);
            this.groupBox22.PerformLayout();
            this._tabPageMittel.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this._tabPageGross.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this._tabPageDatabase.ResumeLayout(false);
            this.groupBox26.ResumeLayout(false);
            this.groupBox26.PerformLayout();
            this._tabControlVariants.ResumeLayout(false);
            this._tabPageV1.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this._tabPageV2.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this._tabPageV3.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this._tabPageV4.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this._tabPageV5.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this._tabPageV6.ResumeLayout(false);
            this.groupBox23.ResumeLayout(false);
            this.groupBox23.PerformLayout();
            this._tabPageV7.ResumeLayout(false);
            this.groupBox24.ResumeLayout(false);
            this.groupBox24.PerformLayout();
            this._tabPageV8.ResumeLayout(false);
            this.groupBox25.ResumeLayout(false);
            this.groupBox25.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this._tabPageFilesystem.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this._tabPageEmail.ResumeLayout(false);
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this._tabPageFTP.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this._tabPageCloud.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this._tabPageSocialMedia.ResumeLayout(false);
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
